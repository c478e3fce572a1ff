/*
 * Holds one show's times, duration, program, episode and rating IDs, a live flag, and rating and
 * disclaimer text that default to empty.
 */
using System;

namespace Chameleon_Branding_Player
{
    public class Show
    {
        public DateTime start;
        public DateTime end;
        public int duration;
        public int programID;
        public int episodeID;
        public int ratingID;
        public int ratingMediaID;
        public bool isLive = false;
        public string disclaimer = string.Empty;
        public string rating = string.Empty;
    }
}
