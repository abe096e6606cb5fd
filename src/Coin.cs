/*
 * Records one coin pickup: who looted it, the platinum, gold, silver and copper amounts kept as
 * unparsed strings, when it happened, and in which zone.
 */
using System;

namespace VelroVel {
    internal class Coin {
        public Coin(string looter, string platinum, string gold, string silver, string copper, DateTime timestamp,
            string zone) {
            Looter = looter;
            Platinum = platinum;
            Gold = gold;
            Silver = silver;
            Copper = copper;
            Timestamp = timestamp;
            Zone = zone;
        }

        public string Looter;
        public string Platinum;
        public string Gold;
        public string Silver;
        public string Copper;
        public DateTime Timestamp;
        public string Zone;
    }
}
