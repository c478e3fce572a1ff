/*
 * Holds an asset name string with start and end times, a taken flag and a reconkey.
 */
using System;

namespace Chameleon_Branding_Player
{
    public class ScheduledAsset
    {
        public string asset;
        public DateTime start;
        public DateTime end;
        public bool taken;
        public string reconkey = string.Empty;
    }
}
