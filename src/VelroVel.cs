/*
 * Running combat tallies. QuickDPS adds up damage dealt and taken one hit at a time, widening a
 * start-to-end time window for each side. DPS is the total divided by that inclusive window.
 * Combine rebuilds one instance from an owner's and a pet's tallies, so it should run after both
 * have finished accumulating. QuickDPSComparer orders instances by DamageDealt.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelroVel
{
    // Counts crits, luck, damage, twincasts and hits of a DoT spell's ticks
    internal class DoTCount
    {
        /// <summary>
        /// All counters start at zero and are only raised by the code that reads DoT ticks.
        /// </summary>
        public int Crits = 0;
        public int Luck = 0;
        public long Damage = 0;
        public int Twincasts = 0;
        public int Hitcounts = 0;
    }

    // Only does the DPS calculation for either player and then opponent, no graphs
    public class QuickDPS
    {
        public int player;
        /// <summary>
        /// The DPS figures are recalculated on every add or combine, using integer division, so
        /// fractions are dropped.
        /// </summary>
        public long DamageDealt = 0, DamageTaken = 0, PlayerDPS, OpponentDPS;
        public long MaxHitTaken = 0, AvgHitTaken = 0, MaxHitDealt = 0, AvgHitDealt = 0, HitsDealtCount = 0, HitsTakenCount = 0;
        /// <summary>
        /// A Start or OpponentStart of 0 means no hit has been recorded yet. Duration begins at 1
        /// so the window is never zero wide.
        /// </summary>
        public long Start = 0, End = 0, Duration = 1;
        public long OpponentStart = 0, OpponentEnd = 0, OpponentDuration = 0;

        public QuickDPS(int pl)
        {
            player = pl;
        }

        public void AddDamageDealt(long CurrentDamage, long CurrentTime)
        {
            DamageDealt += CurrentDamage;
            // The first hit sets both ends of the window. Later hits can only push one end
            // outward, because a time below Start cannot also be above End.
            if (Start == 0)
            {
                Start = CurrentTime;
                End = CurrentTime;
            }
            else
            if (CurrentTime < Start) Start = CurrentTime;
            else
            if (CurrentTime > End) End = CurrentTime;
            HitsDealtCount++;
            if (HitsDealtCount > 0) AvgHitDealt = DamageDealt / HitsDealtCount;
            if (CurrentDamage > MaxHitDealt) MaxHitDealt = CurrentDamage;
            // The window counts both ends. For example, hits at times 100 and 104 totalling 500
            // damage give Duration 5 and PlayerDPS 100.
            Duration = (End - Start) + 1;
            PlayerDPS = (DamageDealt / Duration);
        }

        /// <summary>
        /// This mirrors AddDamageDealt but uses the opponent window. IsMelee only affects the
        /// maximum hit.
        /// </summary>
        public void AddDamageTaken(long CurrentDamage, long CurrentTime, bool IsMelee)
        {
            DamageTaken += CurrentDamage;
            if (OpponentStart == 0)
            {
                OpponentStart = CurrentTime;
                OpponentEnd = CurrentTime;
            }
            else
            if (CurrentTime < OpponentStart)
            {
                OpponentStart = CurrentTime;
            }
            else
            if (CurrentTime > OpponentEnd)
            {
                OpponentEnd = CurrentTime;
            }

            HitsTakenCount++;
            if (HitsTakenCount > 0) AvgHitTaken = DamageTaken / HitsTakenCount;
            // Non-melee damage still counts toward DamageTaken and AvgHitTaken, but never toward
            // MaxHitTaken.
            if (CurrentDamage > MaxHitTaken && IsMelee) MaxHitTaken = CurrentDamage;
            OpponentDuration = (OpponentEnd - OpponentStart) + 1;
            OpponentDPS = (DamageTaken / OpponentDuration);
        }

        /// <summary>
        /// Overwrites this instance from Owner and Pet, either of which may be null. Totals and
        /// counts are summed, averages are worked out from the sums rather than averaged, maxima
        /// take the larger value, and each window spans from the earliest non-zero start to the
        /// latest end.
        /// </summary>
        public void Combine(QuickDPS Owner, QuickDPS Pet)
        {
            if (Owner != null && Pet != null)
            {
                DamageDealt = Owner.DamageDealt + Pet.DamageDealt;
                DamageTaken = Owner.DamageTaken + Pet.DamageTaken;
                HitsDealtCount = Owner.HitsDealtCount + Pet.HitsDealtCount;
                HitsTakenCount = Owner.HitsTakenCount + Pet.HitsTakenCount;
                if (HitsDealtCount > 0) AvgHitDealt = DamageDealt / HitsDealtCount;
                if (HitsTakenCount > 0) AvgHitTaken = DamageTaken / HitsTakenCount;
                if (Owner.MaxHitDealt < Pet.MaxHitDealt) MaxHitDealt = Pet.MaxHitDealt;
                else
                    MaxHitDealt = Owner.MaxHitDealt;
                if (Owner.MaxHitTaken < Pet.MaxHitTaken) MaxHitTaken = Pet.MaxHitTaken;
                else
                    MaxHitTaken = Owner.MaxHitTaken;

                if (Owner.End < Pet.End)
                {
                    End = Pet.End; // Get Largest Possible Fight Time
                }
                else
                {
                    End = Owner.End; // Get Largest Possible Fight Time
                }
                // A start of 0 marks a side with no hits, so it is skipped in the minimum. If
                // neither side has hits, Start equals End and Duration becomes 1. For example,
                // Owner 10 to 20 and an empty Pet give Start 10, End 20 and Duration 11.
                if (Owner.Start > 0 && Pet.Start > 0)
                {
                    Start = Math.Min(Owner.Start, Pet.Start);
                }
                else
                if (Owner.Start > 0 && Pet.Start == 0)
                {
                    Start = Owner.Start;
                }
                else
                if (Owner.Start == 0 && Pet.Start > 0)
                {
                    Start = Pet.Start;
                }
                else
                {
                    Start = End;
                }
                if (Owner.OpponentEnd < Pet.OpponentEnd)
                {
                    OpponentEnd = Pet.OpponentEnd; // Get Largest Possible Fight Time
                }
                else
                {
                    OpponentEnd = Owner.OpponentEnd; // Get Largest Possible Fight Time
                }
                if (Owner.OpponentStart > 0 && Pet.OpponentStart > 0)
                {
                    OpponentStart = Math.Min(Owner.OpponentStart, Pet.OpponentStart);
                }
                else
                if (Owner.OpponentStart > 0 && Pet.OpponentStart == 0)
                {
                    OpponentStart = Owner.OpponentStart;
                }
                else
                if (Owner.OpponentStart == 0 && Pet.OpponentStart > 0)
                {
                    OpponentStart = Pet.OpponentStart;
                }
                else
                {
                    OpponentStart = OpponentEnd;
                }
            }
            else
            if (Owner != null && Pet == null)
            {
                DamageDealt = Owner.DamageDealt;
                DamageTaken = Owner.DamageTaken;
                HitsDealtCount = Owner.HitsDealtCount;
                HitsTakenCount = Owner.HitsTakenCount;
                MaxHitDealt = Owner.MaxHitDealt;
                MaxHitTaken = Owner.MaxHitTaken;
                AvgHitDealt = Owner.AvgHitDealt;
                AvgHitTaken = Owner.AvgHitTaken;
                Start = Owner.Start;
                End = Owner.End;
                OpponentStart = Owner.OpponentStart;
                OpponentEnd = Owner.OpponentEnd;
            }
            else
            if (Owner == null && Pet != null)
            {
                DamageDealt = Pet.DamageDealt;
                DamageTaken = Pet.DamageTaken;
                HitsDealtCount = Pet.HitsDealtCount;
                HitsTakenCount = Pet.HitsTakenCount;
                MaxHitDealt = Pet.MaxHitDealt;
                MaxHitTaken = Pet.MaxHitTaken;
                AvgHitDealt = Pet.AvgHitDealt;
                AvgHitTaken = Pet.AvgHitTaken;
                Start = Pet.Start;
                End = Pet.End;
                OpponentStart = Pet.OpponentStart;
                OpponentEnd = Pet.OpponentEnd;
            }
            else
            {
            } // shouldnt ever trigger

            // These lines run after every branch, so the durations and DPS always match the copied
            // or merged times.
            Duration = (End - Start) + 1;
            OpponentDuration = (OpponentEnd - OpponentStart) + 1;
            PlayerDPS = DamageDealt / Duration;
            OpponentDPS = DamageTaken / OpponentDuration;
        }
    }

    // Sorting Class for QuickDPS
    internal class QuickDPSComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Sorts ascending by DamageDealt. Both arguments are cast to QuickDPS, so any other type
        /// throws InvalidCastException, and a null throws when its DamageDealt is read.
        /// </summary>
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            return ((QuickDPS)x).DamageDealt.CompareTo(((QuickDPS)y).DamageDealt);
        }
    }
}
