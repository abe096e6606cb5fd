/*
 * Accumulates combat statistics by folding damage and heal events, one at a time, into running
 * tallies. SpellStats only holds six counters that its constructor sets. HealStats.CountHeals adds
 * each Heal to grand totals and to a bucket chosen by critical and luck type, and it tracks the
 * earliest and latest event times to keep Duration current. FightStuff.CountDamage sorts each
 * Damage by defense outcome; hits are further split by critical kind, luck and special attack,
 * while rampage, strikethrough and flurry are tallied for every event. CalculateDPS then divides
 * the damage total by a duration the caller supplies.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data.Sql;
using System.Web.Script.Serialization;
using Microsoft.Win32;

namespace VelroVel
{
    /// <summary>
    /// A plain holder of spell outcome counts; the constructor overwrites every zero initializer,
    /// taking arguments in the order cast, interrupt, fizzle, resist, reflect, blocked.
    /// </summary>
    public class SpellStats
    {
        public int CastCount = 0;
        public int InterruptCount = 0;
        public int FizzleCount = 0;
        public int ResistCount = 0;
        public int ReflectCount = 0;
        public int BlockedCount = 0;

        public SpellStats(int cc, int ic, int fc, int rstc, int rftc, int bc)
        {
            CastCount = cc;
            InterruptCount = ic;
            FizzleCount = fc;
            ResistCount = rstc;
            ReflectCount = rftc;
            BlockedCount = bc;
        }
    }

    /// <summary>
    /// One instance accumulates heals through repeated CountHeals calls. The Total* actual, full
    /// and over fields take every heal, whatever its critical or luck type.
    /// </summary>
    public class HealStats
    {
        public int HealCount = 0;
        public long TotalActualHeal = 0;
        public long TotalFullHeal = 0;
        public long TotalOverHeal = 0;

        public int NormalCount = 0;
        public long NormalActualHeal = 0;
        public long NormalFullHeal = 0;
        public long NormalOverHeal = 0;

        public int CriticalCount = 0;
        public long CriticalActualHeal = 0;
        public long CriticalFullHeal = 0;
        public long CriticalOverHeal = 0;

        public int LuckyCount = 0;
        public long LuckyActualHeal = 0;
        public long LuckyFullHeal = 0;
        public long LuckyOverHeal = 0;

        /// <summary>
        /// These sum the Critical and Lucky buckets. For example, two unlucky crits and one lucky
        /// crit give TotalCriticalCount 3, CriticalCount 2 and LuckyCount 1.
        /// </summary>
        public int TotalCriticalCount = 0;
        public long TotalCriticalActualHeal = 0;
        public long TotalCriticalFullHeal = 0;
        public long TotalCriticalOverHeal = 0;

        /// <summary>
        /// AH0Count counts heals with ActualHeal of zero and AH1Count those above zero. AHFHCount
        /// is the subset of AH1Count whose ActualHeal equals FullHeal. A negative ActualHeal lands
        /// in none of the three.
        /// </summary>
        public int AH0Count = 0;
        public int AH1Count = 0;
        public int AHFHCount = 0;

        /// <summary>
        /// A Start of 0 means no heal has been seen yet. Duration starts at 1, and CountHeals
        /// recomputes it as an inclusive span after each heal.
        /// </summary>
        public long Start = 0;
        public long End = 0;
        public long Duration = 1;
        public double AHPS = 0;
        public double FHPS = 0;

        public void CountHeals(Heal CurrentHeal)
        {
            // Grand totals and HealCount are updated before any classification, so they include
            // heals that match none of the buckets below.
            this.TotalActualHeal += CurrentHeal.ActualHeal;
            this.TotalFullHeal += CurrentHeal.FullHeal;
            this.TotalOverHeal += CurrentHeal.OverHeal;
            HealCount++;
            

            if (CurrentHeal.ActualHeal == 0)
            {
                AH0Count++;
            }
             else if (CurrentHeal.ActualHeal > 0)
            {
                AH1Count++;
                if (CurrentHeal.ActualHeal == CurrentHeal.FullHeal) { AHFHCount++; }
            }

            // Only Normal, and Critical paired with Unlucky or Lucky, reach a bucket; any other
            // CType, or Critical with another luck value, counts only toward the grand totals.
            if (CurrentHeal.CType == CriticalType.Normal)
            {
                NormalCount++;
                NormalActualHeal += CurrentHeal.ActualHeal;
                NormalFullHeal += CurrentHeal.FullHeal;
                NormalOverHeal += CurrentHeal.OverHeal;
            }
            else if (CurrentHeal.CType == CriticalType.Critical && CurrentHeal.LType == LuckType.Unlucky)
            {
                TotalCriticalCount++;
                TotalCriticalActualHeal += CurrentHeal.ActualHeal;
                TotalCriticalFullHeal += CurrentHeal.FullHeal;
                TotalCriticalOverHeal += CurrentHeal.OverHeal;
                CriticalCount++;
                CriticalActualHeal += CurrentHeal.ActualHeal;
                CriticalFullHeal += CurrentHeal.FullHeal;
                CriticalOverHeal += CurrentHeal.OverHeal;
            }
            else if (CurrentHeal.CType == CriticalType.Critical && CurrentHeal.LType == LuckType.Lucky)
            {
                TotalCriticalCount++;
                TotalCriticalActualHeal += CurrentHeal.ActualHeal;
                TotalCriticalFullHeal += CurrentHeal.FullHeal;
                TotalCriticalOverHeal += CurrentHeal.OverHeal;
                LuckyCount++;
                LuckyActualHeal += CurrentHeal.ActualHeal;
                LuckyFullHeal += CurrentHeal.FullHeal;
                LuckyOverHeal += CurrentHeal.OverHeal;
            }

            // A zero Start is treated as unset, so the first heal always sets it; after that,
            // Start only moves earlier.
            if (CurrentHeal.Time < Start || Start == 0) Start = CurrentHeal.Time;
            if (CurrentHeal.Time > End) End = CurrentHeal.Time;
            // The span counts both endpoints: heals at times 100 and 104 give Duration 5, and a
            // single heal gives 1.
            Duration = (End - Start) + 1;
        }

    }
    /// <summary>
    /// Accumulates damage events for one fight through CountDamage; DPS stays 0 until CalculateDPS
    /// is called.
    /// </summary>
    public class FightStuff
    {
        /// <summary>
        /// TotalAttempts counts every event passed in, including misses and absorbs, while
        /// TotalHits counts only DefenseType.Hit.
        /// </summary>
        public long TotalDamage = 0;
        public int TotalAttempts = 0;   
        public int TotalHits = 0;
        public int TotalDefense = 0;
        public int Riposte = 0;
        public int Parry = 0;
        public int Dodge = 0;
        public int Block = 0;
        public int Miss = 0;
        public int Invulnerable = 0;
        public int Absorbed = 0;
        public long NormalDamage = 0;
        public int NormalHits = 0;
        /// <summary>
        /// Unlike HealStats, these totals take only unlucky critical kinds; lucky critical,
        /// crippling, finishing and deadly hits go to the TotalLuckyCritical pair instead.
        /// </summary>
        public long TotalCriticalDamage = 0;
        public int TotalCriticalHits = 0;
        public long TotalLuckyCriticalDamage = 0;
        public int TotalLuckyCriticalHits = 0;
        public long CriticalDamage = 0;
        public int CriticalHits = 0;
        public long LuckyCriticalDamage = 0;
        public int LuckyCriticalHits = 0;
        public long CripplingDamage = 0;
        public int CripplingHits = 0;
        public long LuckyCripplingDamage = 0;
        public int LuckyCripplingHits = 0;
        public long FinishingDamage = 0;
        public int FinishingHits = 0;
        public long LuckyFinishingDamage = 0;
        public int LuckyFinishingHits = 0;
        public long DeadlyDamage = 0;
        public int DeadlyHits = 0;
        public long LuckyDeadlyDamage = 0;
        public int LuckyDeadlyHits = 0;
        public long AssassinateDamage = 0;
        public int AssassinateHits = 0;
        public long DecapitateDamage = 0;
        public int DecapitateHits = 0;
        public long DoubleBowShotDamage = 0;
        public int DoubleBowShotHits = 0;
        public long FlurryDamage = 0;
        public int FlurryHits = 0;
        public long HeadshotDamage = 0;
        public int HeadshotHits = 0;
        public long SlayDamage = 0;
        public int SlayHits = 0;
        public long RampageDamage = 0;
        public int RampageHits = 0;
        public long WildRampageDamage = 0;
        public int WildRampageHits = 0;
        public long RiposteDamage = 0;
        public int RiposteHits = 0;
        public long StrikethroughDamage = 0;
        public int StrikethroughHits = 0;
        /// <summary>
        /// MinHit at 0 means unset. MaxHit and MinHit cover every event's Value, not only hits.
        /// </summary>
        public long MaxHit = 0;
        public long MinHit = 0;
        public double DPS = 0;

        public void CountDamage(Damage CurrentDamage)
        {
            this.TotalDamage += CurrentDamage.Value;
            this.TotalAttempts++;
            if (CurrentDamage.Value > MaxHit) MaxHit = CurrentDamage.Value;
            // A Value of 0 sets MinHit to 0, and the next event then replaces it because of the
            // unset check. For example, the values 50, 0, 80 leave MinHit at 80.
            if (CurrentDamage.Value < MinHit || MinHit == 0) MinHit=CurrentDamage.Value;

            // Each event increments exactly one outcome counter, chosen by DType; values not
            // listed leave all of them unchanged.
            switch (CurrentDamage.DType)
            {
                case DefenseType.Hit: this.TotalHits++;break; 
                case DefenseType.Riposte: this.Riposte++; break;
                case DefenseType.Parry: this.Parry++; break;
                case DefenseType.Dodge: this.Dodge++; break;
                case DefenseType.Block: this.Block++; break;
                case DefenseType.Miss: this.Miss++; break;
                case DefenseType.Invulnerable: this.Invulnerable++; break;
                case DefenseType.Absorbed: this.Absorbed++; break;
            }

            // The critical and special-attack breakdowns apply only to landed hits, so Parry, Miss
            // and the other outcomes add nothing to them.
            if (CurrentDamage.DType == DefenseType.Hit)
            {
                switch (CurrentDamage.CType)
                {
                    case CriticalType.Normal: NormalDamage += CurrentDamage.Value; NormalHits++; break;
                    // The Critical, Crippling, Finishing and Deadly cases share one pattern:
                    // Unlucky adds to the shared TotalCritical pair and Lucky adds to
                    // TotalLuckyCritical, plus the kind's own pair. Any other luck value records
                    // nothing here.
                    case CriticalType.Critical:
                        {
                            if (CurrentDamage.LType == LuckType.Unlucky)
                            {
                                TotalCriticalDamage += CurrentDamage.Value;
                                TotalCriticalHits++;
                                CriticalDamage += CurrentDamage.Value;
                                CriticalHits++;
                            }
                            else if (CurrentDamage.LType == LuckType.Lucky)
                            {
                                TotalLuckyCriticalDamage += CurrentDamage.Value;
                                TotalLuckyCriticalHits++;
                                LuckyCriticalDamage += CurrentDamage.Value;
                                LuckyCriticalHits++;
                            }
                            break;
                        }
                    case CriticalType.Crippling:
                        {
                            if (CurrentDamage.LType == LuckType.Unlucky)
                            {
                                TotalCriticalDamage += CurrentDamage.Value;
                                TotalCriticalHits++;
                                CripplingDamage += CurrentDamage.Value;
                                CripplingHits++;
                            }
                            else if (CurrentDamage.LType == LuckType.Lucky)
                            {
                                TotalLuckyCriticalDamage += CurrentDamage.Value;
                                TotalLuckyCriticalHits++;
                                LuckyCripplingDamage += CurrentDamage.Value;
                                LuckyCripplingHits++;
                            }
                            break;
                        }

                    case CriticalType.Finishing:
                        {
                            if (CurrentDamage.LType == LuckType.Unlucky)
                            {
                                TotalCriticalDamage += CurrentDamage.Value;
                                TotalCriticalHits++;
                                FinishingDamage += CurrentDamage.Value;
                                FinishingHits++;
                            }
                            else if (CurrentDamage.LType == LuckType.Lucky)
                            {
                                TotalLuckyCriticalDamage += CurrentDamage.Value;
                                TotalLuckyCriticalHits++;
                                LuckyFinishingDamage += CurrentDamage.Value;
                                LuckyFinishingHits++;
                            }
                            break;
                        }
                    case CriticalType.Deadly:
                        {
                            if (CurrentDamage.LType == LuckType.Unlucky)
                            {
                                TotalCriticalDamage += CurrentDamage.Value;
                                TotalCriticalHits++;
                                DeadlyDamage += CurrentDamage.Value;
                                DeadlyHits++;
                            }
                            else if (CurrentDamage.LType == LuckType.Lucky)
                            {
                                TotalLuckyCriticalDamage += CurrentDamage.Value;
                                TotalLuckyCriticalHits++;
                                LuckyDeadlyDamage += CurrentDamage.Value;
                                LuckyDeadlyHits++;
                            }
                            break;
                        }
                }

                // At most one special attack is recorded per hit; SType values not listed are
                // ignored.
                switch (CurrentDamage.SType)
                {

                    case SpecialType.Assassinate: AssassinateDamage += CurrentDamage.Value; AssassinateHits++; break;
                    case SpecialType.Decapitate: DecapitateDamage += CurrentDamage.Value; DecapitateHits++; break;
                    case SpecialType.DoubleBowShot: DoubleBowShotDamage += CurrentDamage.Value; DoubleBowShotHits++; break;
                    case SpecialType.Headshot: HeadshotDamage += CurrentDamage.Value; HeadshotHits++; break;
                    case SpecialType.Slay: SlayDamage += CurrentDamage.Value; SlayHits++; break;
                }
            }
            // Rampage, strikethrough and flurry are tallied outside the hit check, so they count
            // regardless of DType.
            switch (CurrentDamage.RType)
            {
                case RampageType.Rampage: RampageDamage += CurrentDamage.Value; RampageHits++; break;
                case RampageType.WildRamp: WildRampageDamage += CurrentDamage.Value; WildRampageHits++; break;
            }
            switch (CurrentDamage.STType)
            {
                case StrikethroughType.Strikethrough:{ StrikethroughDamage += CurrentDamage.Value; StrikethroughHits++; break; }
            }

            if (CurrentDamage.FType == FlurryType.Flurry)
            {
                FlurryDamage += CurrentDamage.Value;
                FlurryHits++;
            }
        }  
        /// <summary>
        /// The result is rounded to one decimal place. For example, 1000 damage over a Duration of
        /// 3 gives 333.3. A Duration of 0 does not throw, because the division is done in double
        /// and yields Infinity or NaN.
        /// </summary>
        public void CalculateDPS(long Duration)
        {
            DPS = Math.Round((double)TotalDamage / Duration, 1);
        }
        public void CalculateDefenses()
        {

        }
    }
}
