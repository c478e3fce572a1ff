/*
 * Holds trigger settings: on-air, off-air, asset-on, asset-off and all-off marker strings, a ";"
 * delimiter, on and off regex patterns that default to empty, and two reconkey flags.
 */
namespace Chameleon_Branding_Player
{
    public class Trigger
    {
        public bool assetHasReconKey = false;
        public bool assetReconKeyIsFirst = false;
        public string onAir = "<onair>";
        public string offAir = "<offair>";
        public string assetOn = "<#>";
        public string assetOff = "</#>";
        public string assetAllOff = "<!>";
        public string delimiter = ";";
        public string assetOnRegex = string.Empty;
        public string assetOffRegex = string.Empty;
    }
}
