/*
 * Holds one chat message exactly as given to the constructor: a numeric Time, the channel, the
 * sender, the recipient and the text.
 */
using System;

namespace VelroVel {
    public class Chat {
        public Chat(long Time, string Channel, string From, string To, string Message) {
            this.Time = Time;
            this.Channel = Channel;
            this.From = From;
            this.To = To;
            this.Message = Message;
        }

        public Int64 Time;
        public string Channel;
        public string From;
        public string To;
        public string Message;
    }
}
