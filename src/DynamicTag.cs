/*
 * Holds a tag's value and type strings, plus a media ID that defaults to 0 when the constructor is
 * not given one.
 */
namespace Chameleon_Branding_Player
{
    public class DynamicTag
    {
        public int mediaID = 0;
        public string value = string.Empty;
        public string type = string.Empty;

        public DynamicTag(string v, string t, int mediaID = 0)
        {
            this.value = v;
            this.type = t;
            this.mediaID = mediaID;
        }
    }
}
