/*
 * Holds one random roll: who rolled, the range and the result as raw strings, and the time.
 */
using System;

namespace VelroVel
{
    class Random
    {
        public string Roller;
        public string Randomrange;
        public string Roll;
        public DateTime Timestamp;


        public Random(string roller, string randomrange, string roll, DateTime timestamp)
        {
            Roller = roller;
            Randomrange = randomrange;
            Roll = roll;
            Timestamp = timestamp;
        }
    }
}
