/*
 * Plain record types for parsed combat log events: a damage hit, a flurry and a heal. Each
 * constructor copies its arguments one-to-one into public fields in parameter order. The only
 * value worked out here is Heal.OverHeal. Damage and Heal override ToString to give a one-line
 * text form starting with the log line number and time.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelroVel
{
    /// <summary>
    /// One damage event. The two int fields identify the two sides by ID, Value and CritSize hold
    /// the amounts, and the ten enum fields record how the hit landed.
    /// </summary>
    public class Damage
    {
        public int Attacker;
        public int Opponent;
        /// <summary>
        /// ToString labels Value as HP and CritSize as CritHP.
        /// </summary>
        public long Value;
        public long CritSize;

        public string SpellName;

        public int LineCount;
        public long Time;

        public AttackType AType;
        public CriticalType CType;
        public DefenseType DType;
        public ElementType EType;
        public FlurryType FType;
        public LuckType LType;
        public RampageType RType;
        public RiposteType RPType;
        public SpecialType SType;
        public StrikethroughType STType;

        /// <summary>
        /// Arguments are taken in field order, so every caller must pass the enum values in exactly
        /// this sequence, AttackType through StrikethroughType.
        /// </summary>
        public Damage(int a, int o, long v, long cs, string sn, int lc, long ti, AttackType at, CriticalType ct, DefenseType dt, ElementType et, FlurryType ft, LuckType lt, RampageType rt, RiposteType rpt, SpecialType st, StrikethroughType stt)
        {
            Attacker = a;
            Opponent = o;
            Value = v;
            CritSize = cs;

            SpellName = sn;

            LineCount = lc;
            Time = ti;

            AType = at;
            CType = ct;
            DType = dt;
            EType = et;
            FType = ft;
            LType = lt;
            RType = rt;
            RPType = rpt;
            SType = st;
            STType = stt;
        }

        /// <summary>
        /// Prints line, time, the two IDs with AType between them, both amounts, then seven of the
        /// flags; SpellName, DType and EType are not included.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Line: {0} @{1} --- #{2} {3} #{4} for {5} HP, {6} CritHP, {7}, {8}, {9}, {10}, {11}, {12}, {13}", LineCount, Time, Attacker, AType, Opponent,
                Value, CritSize, FType, LType, CType, SType, RType, RPType, STType);
        }
    }

    /// <summary>
    /// One flurry event, stored with the byte offset into the log file where it was read rather
    /// than a line number.
    /// </summary>
    public class Flurry
    {
        public int Attacker; // Eq ID for Person
        public int Opponent; // Eq ID for Person
        public long BytesRead; // Bytes Read into File
        public long FlurryTime; // TimeCode in Milliseconds

        public Flurry(int Att, int Opp, long Bytes, long Time)
        {
            Attacker = Att;
            Opponent = Opp;
            BytesRead = Bytes;
            FlurryTime = Time;
        }
    }

    /// <summary>
    /// One heal event, with the healed amount, the full heal size and the derived overheal.
    /// </summary>
    public class Heal
    {
        public int Healer;
        public int Healee;
        public long ActualHeal;
        public long FullHeal;
        public long OverHeal;

        public HealType HType;
        public CriticalType CType;
        public LuckType LType;
        public SpecialType SType;

        public string SpellName;

        public long Time;

        public int LineCount;

        /// <summary>
        /// Takes the healer and healee IDs, then ActualHeal before FullHeal; swapping the two
        /// changes OverHeal.
        /// </summary>
        public Heal(int hr, int he, long ah, long fh, HealType ht, CriticalType ct, LuckType lt, SpecialType st, string sn, long ti, int lc)
        {
            Healer = hr;
            Healee = he;
            ActualHeal = ah;
            FullHeal = fh;
            // OverHeal is the part of the full heal that did not land, floored at zero. For
            // example, FullHeal 1000 and ActualHeal 700 give 300, while FullHeal 1000 and
            // ActualHeal 1200 give 0 rather than -200.
            OverHeal = Math.Max(0, fh - ah);
            HType = ht;
            CType = ct;
            LType = lt;
            SType = st;
            SpellName = sn;
            Time = ti;
            LineCount = lc;
        }

        /// <summary>
        /// Shows the three amounts as AH, FH and OH, followed by three of the flags; SpellName is
        /// not printed.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Line: {0} @{1} --- #{2} {3} Heal #{4} AH: {5} FH: {6} OH: {7}, {8}, {9}, {10}", LineCount, Time, Healer, HType, Healee,
                ActualHeal, FullHeal, OverHeal, LType, CType, SType);
        }
    }
}
