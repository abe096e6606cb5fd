/*
 * Records one strike-through: attacker and opponent numbers, a bytes-read count and a time, all
 * set by the constructor.
 */
namespace VelroVel
{
    public class StrikeThrough
    {
        public int Attacker;
        public int Opponent;
        public long BytesRead;
        public long ST_Time;
        public StrikeThrough(int Att, int Opp, long Bytes, long Time)
        {
            Attacker = Att;
            Opponent = Opp;
            BytesRead = Bytes;
            ST_Time = Time;
        }
    }
}
