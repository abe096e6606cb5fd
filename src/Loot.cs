/*
 * Holds one loot event as read from a log line. It records who looted which item and how many from
 * which corpse in which zone, plus the time, a separate date string and the line number.
 */
using System;
using System.Drawing.Printing;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelroVel
{
    class Loot
    {
        public string Looter;
        public string Item;
        /// <summary>
        /// Quantity stays a string as captured, so counting or summing needs a parse first.
        /// </summary>
        public string Quantity;
        public DateTime Time;
        public string Date;
        public string Zone;
        public string Corpse;
        public int LineCount;

        public Loot(string looter, string item, string quantity, DateTime time, string date, string zone, string corpse, int linecount)
        {
            Looter = looter;
            Item = item;
            Quantity = quantity;
            Time = time;

            Date = date;
            Zone = zone;
            Corpse = corpse;
            LineCount = linecount;
        }
    }
}
