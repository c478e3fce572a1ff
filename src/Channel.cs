using System.Collections.Generic;

namespace Chameleon_Branding_Player
{
    /// <summary>
    /// A channel read from the database. Its device addresses, automation setting and on-air state
    /// are kept in the channels file; cg, bp and auto hold no public state, so they are written as
    /// null there.
    /// </summary>
    public class Channel
    {
        public int ID = 0;
        public string channel = string.Empty;
        public string contentGroup = string.Empty;
        public int? hubID = null;
        // Address and port of the branding commands (a port of 0 is not listened on)
        public string ip = string.Empty;
        public int port = 0;
        // Minutes added to the machine's clock, besides the time zone's difference
        public int timeAdjust = 0;
        public string timeZone = string.Empty;
        // Program and preview renderers
        public string cgIP = string.Empty;
        public int cgPort = 0;
        public string previewIP = string.Empty;
        public int previewPort = 0;
        // Automation system, as its server or as its client
        public string triggerIP = string.Empty;
        public int triggerPort = 0;
        public bool isTriggerServer = false;
        public bool onair = false;
        public Dictionary<string, DynamicTag> tags = new Dictionary<string, DynamicTag>();
        public CG cg;
        public BrandingPlayer bp;
        public Automation auto;
    }
}
