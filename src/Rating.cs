/*
 * Holds a media ID plus code and disclaimer strings that default to empty.
 */
namespace Chameleon_Branding_Player
{
    public class Rating
    {
        public int mediaID = 0;
        public string code = string.Empty;
        public string disclaimer = string.Empty;
    }
}
