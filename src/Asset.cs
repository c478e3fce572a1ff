/*
 * Holds one asset's settings as public fields: IDs that default to 0, name, description, scene,
 * reconkey and format strings that default to empty, flags for countdown, time and date variants,
 * and time values. explicitTags maps keys to DynamicTag objects, while implicitTags maps keys
 * straight to strings.
 */
using System;
using System.Collections.Generic;

namespace Chameleon_Branding_Player
{
    public class Asset
    {
        public bool hasTagTime = false;
        public bool isBug = false;
        public int assetID = 0;
        public int namedAssetID = 0;
        public int campaignID = 0;
        public int queryID = 0;
        public Dictionary<string, DynamicTag> explicitTags = new Dictionary<string, DynamicTag>();
        public Dictionary<string, string> implicitTags = new Dictionary<string, string>();
        public bool hasCountdown = false;
        public bool hasShortTime = false;
        public bool hasTime = false;
        public bool hasDate = false;
        public bool hasLongDate = false;
        public bool hasDateTime = false;
        /// <summary>
        /// countdown, start and tagTime have no initializer, so they start at DateTime.MinValue and
        /// TimeSpan.Zero.
        /// </summary>
        public DateTime countdown;
        public DateTime start;
        public TimeSpan tagTime;
        public string name = string.Empty;
        public string description = string.Empty;
        public string scene = string.Empty;
        public string reconkey = string.Empty;
        public string format = string.Empty;
    }
}
