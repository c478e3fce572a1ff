/*
 * Holds a start and end time pair. Both default to DateTime.MinValue.
 */
using System;

namespace Chameleon_Branding_Player
{
    public class Segment
    {
        public DateTime start;
        public DateTime end;
    }
}
