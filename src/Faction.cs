/*
 * Records one faction change: its name, the amount as a string, a DateTime plus a separate date
 * string, the zone, and a line count.
 */
using System;

namespace VelroVel {
    internal class Faction {
        public Faction(string name, string amount, DateTime time, string date, string zone, int linecount) {
            Name = name;
            Amount = amount;
            Time = time;
            Date = date;
            Zone = zone;
            LineCount = linecount;
        }

        public string Name;
        public string Amount;
        public DateTime Time;
        public string Date;
        public string Zone;
        public int LineCount;
    }
}
