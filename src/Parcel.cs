/*
 * Holds one parcel delivery: the sender, the recipient, the item and quantity, who handled it, and
 * a time along with a separate date string.
 */
using System;

namespace VelroVel
{
    class Parcel
    {
        public string Sender;
        public string Recipient;
        public string Item;
        /// <summary>
        /// Qty is kept as text, not a number.
        /// </summary>
        public string Qty;
        public DateTime Time;
        public string Date;
        public string Postman;

        public Parcel(string sender, string recipient, string item, string qty, DateTime time, string date, string postman)
        {
            Sender = sender;
            Recipient = recipient;
            Item = item;
            Qty = qty;
            Time = time;
            Date = date;
            Postman = postman;
        }
    }
}
