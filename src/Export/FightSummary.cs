/*
 * Builds an exportable digest of one fight and serialises it to JSON. The constructor walks the
 * fight's damage records in time order. Through a look-up-or-add delegate, it credits each record
 * both to the participant who took it and to the one who dealt it. Afterwards it removes the final
 * hit on the opponent, derives per-second rates and folds light melee takers into a shared tank
 * series. It also groups each participant's casts by spell name, and ToJson writes every public
 * field not marked ScriptIgnore.
 */
using VelroVel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

namespace VelroVel.Export
{
    public class FightWeaponSummary
    {
        public string Attacker;
        public string Type;

        // Damage Done
        public long NormalDamage;
        public long NormalHits;

        public long CritDamage;
        public long CritHits;

        public long Missed;

        /// <summary>
        /// Nullable, so a value that was never set serialises as null rather than zero.
        /// </summary>
        public long? Min;
        public long? Max;
        public long? MinCrit;
        public long? MaxCrit;
    }

    public class FightSpellSummary
    {
        public string Name;
        /// <summary>
        /// Cast times in seconds from the fight start, ascending.
        /// </summary>
        public long[] Casts;
    }

    public class FightPlayerSummary
    {
        /// <summary>
        /// Kept out of the JSON; used to match damage and cast records to this entry.
        /// </summary>
        [ScriptIgnore]
        public int Id;
        public string Name;
        public string Class;

        // Damage
        [ScriptIgnore]
        public long DamageStarted;
        /// <summary>
        /// Seconds from first to latest damage dealt, inclusive: first at 100 and last at 112 gives
        /// 13. DamageStarted holds the first time, with zero meaning not yet set.
        /// </summary>
        public long DamageDuration;
        public long Damage;
        public long[] EnumDPS;
        public long MaxHit;

        // DPS breakdown
        public long SpellDamage;
        public long MeleeDamage;
        public long MeleeHits;
        public long MeleeAvoid;

        // Tank damage
        public long TankDamage;
        public long TankDuration;
        /// <summary>
        /// Non-spell, non-rampage damage taken per second from the fight start, or null once folded
        /// into EnumMiscTankDPS.
        /// </summary>
        public long[] EnumTankDPS;

        // Healing
        public long InstantHealed;
        public long DurationHealed;

        // Cast Summaries
        public FightSpellSummary[] Spells;
    }

    public class FightSummary
    {
        public string Version;
        public string TargetName;
        public string ZoneName;
        public string PartyType;

        // Raid Summary
        public long PartyDPS;
        public long TargetHP;
        public long TargetDamage;
        public long TargetDPS;
        public long[] EnumMiscTankDPS;
        public string PlayerName;
        public long PlayerDPS;


        // Detailed Summary
        public long Started;
        public long Duration;
        public int CombinedCount;

        public List<FightPlayerSummary> Players;


        public FightSummary(Fight fight, Dictionary<int, string> nameIndex, Dictionary<int, ClassType> classIndex)
        {
            Version = "VelroVel-2014-12-28";

            TargetName = nameIndex[fight.Opponent];
            ZoneName = fight.Zone;
            PartyType = fight.Party.ToString();
            // fight.Start is taken as whole seconds and scaled to ticks to build a local DateTime,
            // which ToUnixTimestamp turns into Unix seconds.
            Started = ToUnixTimestamp(new DateTime(fight.Start * TimeSpan.TicksPerSecond, DateTimeKind.Local));
            Duration = fight.Duration;
            PlayerName = MainScreen.Player;

            PartyDPS = fight.TotalPCDPS;
            TargetHP = fight.OpponentQDPS.DamageTaken;
            TargetDamage = fight.OpponentQDPS.DamageDealt;
            CombinedCount = fight.CombinedFightCount;
            
            Players = new List<FightPlayerSummary>();

            // Every id must be in nameIndex, or the indexer throws even for an entry that already
            // exists; an id missing from classIndex leaves Class null. The lookup is a linear
            // search over Players.
            Func<int, FightPlayerSummary> EnsurePlayerExists = delegate(int id)
                                                 {
                                                     var name = nameIndex[id];
                                                     
                                                     var p = Players.FirstOrDefault(x => x.Id == id);
                                                     if (p == null)
                                                     {
                                                         p = new FightPlayerSummary { Id = id, Name = name };

                                                         if (classIndex.ContainsKey(id))
                                                             p.Class = classIndex[id].ToString();

                                                         Players.Add(p);
                                                     }
                                                     return p;
                                                 };

            // Calculate per 6 second DPS
            int tankId = 0;
            long tankLast = 0;
            Damage lastTargetDamage = null;

            // Time order matters: tank runs, DamageStarted and the final hit on the opponent all
            // depend on it.
            foreach (var d in fight.MasterDamageList.OrderBy(dmg => dmg.Time))
            {
                var t = EnsurePlayerExists(d.Opponent);
                
                // Damage for the other party
                if (d.AType == AttackType.DirDmg)
                {
                    // Here t is the record's Opponent, the receiving side, so these tallies count
                    // damage taken; direct and over-time spell damage skip the melee and tank
                    // totals.
                    t.SpellDamage += d.Value;
                }
                else if (d.AType == AttackType.DoT)
                {
                    t.SpellDamage += d.Value;
                }
                else
                {
                    // A value of zero or less counts as an avoided swing, not a hit.
                    if (d.Value > 0)
                    {
                        t.MeleeDamage += d.Value;
                        t.MeleeHits++;                            
                    }
                    else
                    {
                        t.MeleeAvoid++;
                    }

                    if (d.RType != RampageType.Rampage && d.RType != RampageType.WildRamp)
                    {                               
                        t.TankDamage += d.Value;    
                        // One slot per second, inclusive: Start 100 and End 160 give 61 slots,
                        // indexed by Time minus Start.
                        if (t.EnumTankDPS == null)
                            t.EnumTankDPS = new long[(fight.End - fight.Start) + 1];

                        t.EnumTankDPS[d.Time - fight.Start] += d.Value;

                        if (d.Opponent != fight.Opponent)
                        {                            
                            // A gap of two seconds or less on the same participant adds to its
                            // tank time; hits at 10, 11 and 14 add 1. Hits on the fight's opponent
                            // neither add nor reset the run.
                            var dur = (d.Time - tankLast);
                            if (tankId == d.Opponent && dur <= 2)
                                t.TankDuration += dur;
                            tankId = d.Opponent;
                            tankLast = d.Time;
                        }
                    }
                }
                
                // Damage for the party member
                t = EnsurePlayerExists(d.Attacker);

                // Now t is the attacker, so these totals count damage dealt.
                t.Damage += d.Value;
                if (d.Value > t.MaxHit)
                    t.MaxHit = d.Value;

                if (t.DamageStarted == 0) t.DamageStarted = d.Time;

                t.DamageDuration = (d.Time - t.DamageStarted) + 1;
                // Six-second buckets: Start 100 and End 160 give 11, and a hit at 113 lands in
                // bucket 2.
                if (t.EnumDPS == null)
                    t.EnumDPS = new long[(((fight.End - fight.Start)) / 6) + 1];
                
                t.EnumDPS[(d.Time - fight.Start) / 6] += d.Value;

                // Store damage if we can assume that they are the fail taker
                if (d.Opponent == fight.Opponent)
                    lastTargetDamage = d;
            }

            // Remove last hit and damage 
            if (lastTargetDamage != null)
            {
                // This is the latest record against the opponent, so its value comes off both
                // TargetHP and its attacker's damage.
                TargetHP -= lastTargetDamage.Value;
                EnsurePlayerExists(lastTargetDamage.Attacker).Damage -= lastTargetDamage.Value;
            }

            // Now fixup
            foreach (FightPlayerSummary p in Players)
            {
                // Long division drops the remainder, so 9000 over 60 seconds gives 150; Duration
                // must be nonzero or it throws.
                if (p.Name == PlayerName)
                    PlayerDPS = p.Damage / Duration;
                else if (p.Name == TargetName)
                    TargetDPS = p.Damage / Duration;

                // A single hit starts no run, so any tank damage gets at least one second of tank
                // time.
                if (p.TankDamage > 0 && p.TankDuration == 0)
                    p.TankDuration = 1;

                // With TargetDamage 20000 the cut-off is 1000 melee damage taken; both per-second
                // arrays have the same length, so the indexes line up.
                if (p.Name != TargetName && p.MeleeDamage < (TargetDamage * 0.05))
                {
                    if (EnumMiscTankDPS == null)
                        EnumMiscTankDPS = new long[(fight.End - fight.Start) + 1];

                    if (p.EnumTankDPS != null)
                    {
                        for (var i = 0; i < p.EnumTankDPS.Length; i++)
                            EnumMiscTankDPS[i] += p.EnumTankDPS[i];
                    }

                    p.EnumTankDPS = null;
                }
                
                // Fizzle and Interrupt entries are dropped, and the rest are grouped by name with
                // cast times relative to the fight start.
                p.Spells = fight.MasterSpellList
                    .Where(x => x.Caster == p.Id)
                    .Where(x => x.SpellName != "Fizzle" && x.SpellName != "Interrupt")
                    .GroupBy(x => x.SpellName)
                    .Select(spell => new FightSpellSummary
                                         {
                                             Name = spell.Key,
                                             Casts = spell.OrderBy(y => y.CastTime).Select(y => y.CastTime - fight.Start).ToArray()
                                         }
                    )
                    .ToArray();
            }

            // These replace any earlier values: party rate from the adjusted TargetHP, and target
            // rate from its total dealt, so 60000 over 120 seconds gives 500.
            PartyDPS = TargetHP / Duration;
            TargetDPS = TargetDamage / Duration;
        }        

        public string ToJson()
        {
            var serializer = new JavaScriptSerializer();
            // Public fields and properties are written; those marked ScriptIgnore are left out.
            string json = serializer.Serialize(this);
            return json;
        }

        /// <summary>
        /// Converting to UTC removes the local offset before counting whole seconds from the Unix
        /// epoch, so a time 65 seconds after the epoch gives 65.
        /// </summary>
        static long ToUnixTimestamp(DateTime dt)
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (dt.ToUniversalTime().Ticks - epoch.Ticks) / TimeSpan.TicksPerSecond;
        }
    
        /// <summary>
        /// Drops trailing zeros but keeps at least one element: {5,0,3,0,0} becomes {5,0,3}, all
        /// zeros becomes {0}, and an empty array stays empty.
        /// </summary>
        static void TrimArray(ref long[] values)
        {
            int i = values.Length - 1;
            while (i > 0 && values[i] == 0) i--;
            Array.Resize(ref values, i + 1);
        }
    }
}
