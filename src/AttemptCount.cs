using System.Collections.Generic;

namespace VelroVel
{
    /// <summary>
    /// Counts attempts per second of fight time, then hands out how many seconds had a given
    /// number of attempts.
    /// </summary>
    public class AttemptCount
    {
        private Dictionary<long, int> Seconds = new Dictionary<long, int>();

        public void Add(long second)
        {
            Seconds.TryGetValue(second, out int Count);
            Seconds[second] = Count + 1;
        }

        /// <summary>
        /// Number of seconds still held.
        /// </summary>
        public int GetCount()
        {
            return Seconds.Count;
        }

        /// <summary>
        /// Returns how many held seconds had exactly n attempts and removes those seconds.
        /// </summary>
        public int Pop(int n)
        {
            List<long> Matches = new List<long>();
            foreach (KeyValuePair<long, int> kvp in Seconds)
                if (kvp.Value == n)
                    Matches.Add(kvp.Key);
            foreach (long Second in Matches)
                Seconds.Remove(Second);
            return Matches.Count;
        }
    }
}
