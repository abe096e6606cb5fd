/*
 * Holds one recorded spell cast: the caster number, spell name, cast time, line count, outcome and
 * extra text.
 */
namespace VelroVel
{
    public class Spell
    {
        /// <summary>
        /// Class to store Spell casts
        /// </summary>
        public int Caster;
        public string SpellName;
        public long CastTime;
        public int LineCount;
        public SpellOutcome Outcome;
        public string Extra;

        public Spell(int cst, string sn, long ct, int lc, SpellOutcome so, string ex)
        {
            Caster = cst;
            SpellName = sn;
            CastTime = ct;
            LineCount = lc;
            Outcome = so;
            Extra = ex;
        }
        /// <summary>
        /// The text shows the line count, then the cast time after @ and the caster number after #.
        /// </summary>
        public override string ToString() => $"Line: {LineCount} @{CastTime} --- #{Caster} cast {SpellName} outcome: {Outcome} extra: {Extra}";
    }
}
