/*
 * Writes small logs, opens each in a new MainScreen and checks how the lines were split into
 * fights. Each fact sets Options before reading, because the option's effect shows only in what
 * the read produces. Where a fact reads the same log twice, the option set between the reads is
 * what changes the result. Prefixes such as +30 move the stamp on by that many seconds, so the
 * expected durations and fight splits follow from those gaps.
 */
using System.Linq;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    /// <summary>
    /// How a log is cut into fights: timeout, minimum damage, start mode, pulls, kill shot, pets
    /// and the spells cast before a fight.
    /// </summary>
    public class FightRuleTests : TestBase
    {
        /// <summary>
        /// A fresh screen on each call keeps fights from an earlier read out of the result; every
        /// caller here disposes it.
        /// </summary>
        private MainScreen Read(params string[] Lines)
        {
            MainScreen Screen = new MainScreen();
            Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt", Lines), System.EventArgs.Empty, "Open");
            return Screen;
        }

        [Fact]
        public void AFightEndsAfterTheTimeoutOrTheDeath()
        {
            using (MainScreen Screen = Read("You slash a gnoll for 100 points of damage.", "+30 You slash a gnoll for 100 points of damage.",
                "+31 You slash a gnoll for 100 points of damage.", "+1 A gnoll died.", "+1 You slash a gnoll for 7 points of damage."))
            {
                // Seconds 0 and 30 stay in one fight (200); the 31-second gap to second 61 starts
                // another, which the death at 62 closes (100); the hit at 63 opens a third (7).
                Assert.Equal(new long[] { 200, 100, 7 }, Screen.Fights.Select(F => F.OpponentQDPS.DamageTaken).ToArray());
                // The death line names no killer, and the slayer recorded is number 1, the same
                // number a hit with no named attacker gets in the line-form tests.
                Assert.Equal(1, Screen.Fights[1].SlainBy);
            }
        }

        [Fact]
        public void FightsUnderTheMinimumAreDropped()
        {
            Options.FightMinimumDamage = 1000;
            // The gnoll fight, closed by its death at 500 damage, is below the 1000 minimum and
            // dropped, leaving only the orc.
            using (MainScreen Screen = Read("You slash a gnoll for 500 points of damage.", "A gnoll died.", "You slash an orc for 1500 points of damage."))
                Assert.Equal("an orc", Screen.Fights.Single().OpponentName);
        }

        [Fact]
        public void StartModeFirstPCDamageSkipsTheOpponentsOpeningHits()
        {
            string[] Log = { "A gnoll bites YOU for 50 points of damage.", "+3 You slash a gnoll for 100 points of damage.", "+1 A gnoll bites YOU for 20 points of damage." };
            // By default the fight starts with the gnoll's bite at 0 and runs to 4: 50 + 20 dealt
            // over 4 - 0 + 1 = 5 seconds.
            using (MainScreen Screen = Read(Log))
                Assert.Equal((70L, 5L), (Screen.Fights[0].OpponentQDPS.DamageDealt, Screen.Fights[0].Duration));
            Options.FightStartMode = "First PC Damage";
            // Starting at the first player damage, second 3, drops the opening bite: 20 dealt over
            // 4 - 3 + 1 = 2 seconds.
            using (MainScreen Screen = Read(Log))
                Assert.Equal((20L, 2L), (Screen.Fights[0].OpponentQDPS.DamageDealt, Screen.Fights[0].Duration));
        }

        [Fact]
        public void APullUnderTheCutoffIsNotPartOfTheFight()
        {
            Options.PullTimeout = 6;
            Options.PullDamageCutoff = 2500;
            string[] Log = { "Tanko slashes a gnoll for 100 points of damage.", "+10 You slash a gnoll for 3000 points of damage.", "+10 You slash a gnoll for 5 points of damage." };
            // Without IgnorePulling every hit counts: 100 + 3000 + 5 = 3105.
            using (MainScreen Screen = Read(Log))
                Assert.Equal(3105, Screen.Fights.Single().OpponentQDPS.DamageTaken);
            Options.IgnorePulling = true;
            using (MainScreen Screen = Read(Log))
            {
                // With it, the opening 100, below the 2500 cutoff and ten seconds before the next
                // hit against a 6-second pull timeout, is left out, and the fight runs from 10 to
                // 20, which is 11 seconds.
                Assert.Equal(3005, Screen.Fights.Single().OpponentQDPS.DamageTaken);
                Assert.Equal(11, Screen.Fights.Single().Duration);
            }
        }

        [Fact]
        public void TheKillShotIsLeftOutWhenChosen()
        {
            Options.DontCountKillshotDamage = true;
            using (MainScreen Screen = Read("Tanko slashes a gnoll for 1000 points of damage.", "You slash a gnoll for 400 points of damage.",
                "A gnoll bites YOU for 50 points of damage.", "You have slain a gnoll!"))
            {
                Fight Gnoll = Screen.Fights.Single();
                // Only the warrior's 1000 remains, because the player's 400 before the slain line
                // is the kill shot; the player is still recorded as the slayer.
                Assert.Equal(1000, Gnoll.OpponentQDPS.DamageTaken);
                Assert.Equal(Screen.PlayerNumber, Gnoll.SlainBy);
                Assert.Equal(1, Gnoll.PlayerHits);
                // The gnoll's own damage is untouched by the option.
                Assert.Equal(50, Gnoll.OpponentQDPS.DamageDealt);
            }
        }

        [Fact]
        public void PetsJoinTheirOwners()
        {
            using (MainScreen Screen = Read("Velro`s pet hits a gnoll for 100 points of damage.", "Tanko`s warder bites a gnoll for 30 points of damage.",
                "You slash a gnoll for 200 points of damage.", "Fido bites a gnoll for 10 points of damage.", "Fido says, 'My leader is Tanko.'",
                "Fido bites a gnoll for 10 points of damage.", "Tanko slashes a gnoll for 1 point of damage."))
            {
                Fight Gnoll = Screen.Fights.Single();
                // The name ending in `s pet is registered among the swarm pets.
                Assert.Contains(Screen.GetNumber("Velro`s pet"), Screen.SwarmPetNumbers);
                // 100 from the pet plus the player's 200.
                Assert.Equal(300, Gnoll.CombinedQDPS[Screen.GetNumber("Velro + pets")].DamageDealt);
                // 30 from the warder, 10 + 10 from Fido and 1 from the owner; Fido's hit from
                // before its leader line is also credited.
                Assert.Equal(51, Gnoll.CombinedQDPS[Screen.GetNumber("Tanko + pets")].DamageDealt);
                // The pets add no combined entries of their own, leaving one for each owner.
                Assert.Equal(2, Gnoll.CombinedQDPS.Count);
            }
        }

        [Fact]
        public void PartyFollowsGroupAndRaidMessages()
        {
            // Leaving the raid returns to solo even though a member joined the group during it; a
            // member leaving the group keeps it a group, and only the player leaving returns to
            // solo.
            using (MainScreen Screen = Read("You slash a rat for 5 points of damage.", "A rat died.",
                "You have joined the raid.", "You slash a bat for 5 points of damage.", "A bat died.",
                "Tanko has joined the group.", "You have left the raid.", "You slash a cat for 5 points of damage.", "A cat died.",
                "Tanko has joined the group.", "You slash a dog for 5 points of damage.", "A dog died.",
                "Tanko has left the group.", "You slash an eel for 5 points of damage.", "An eel died.",
                "You have left the group.", "You slash a fox for 5 points of damage."))
                Assert.Equal(new[] { PartyType.Solo, PartyType.Raid, PartyType.Solo, PartyType.Group, PartyType.Group, PartyType.Solo },
                    Screen.Fights.Select(F => F.Party).ToArray());
        }

        [Fact]
        public void UnnamedHitsNeitherStartNorHoldUpTheFightTime()
        {
            Options.CustomServer = true;
            using (MainScreen Screen = Read("A gnoll was hit by non-melee for 100 points of damage.", "You slash a gnoll for 200 points of damage.",
                "+1 A gnoll was hit by non-melee for 100 points of damage.", "Tanko slashes a gnoll for 300 points of damage."))
            {
                Fight Gnoll = Screen.Fights.Single();
                // Of the 700 in the lines, 500 is counted, and the fight spans seconds 0 to 1.
                Assert.Equal((500L, 2L), (Gnoll.OpponentQDPS.DamageTaken, Gnoll.Duration));
                // The fight's start is the earliest stamp among its damage entries.
                Assert.Equal(Gnoll.MasterDamageList.Min(D => D.Time), Gnoll.Start);
            }
        }

        [Fact]
        public void SpellsFromBeforeTheStartJoinTheFight()
        {
            // The cast nine seconds before the first hit is left out, while the one five seconds
            // before is kept.
            using (MainScreen Screen = Read("You begin casting Early Spell.", "+4 You begin casting Late Spell.", "+5 You slash a gnoll for 5 points of damage."))
                Assert.Equal("Late Spell", Screen.Fights.Single().MasterSpellList.Single().SpellName);
        }
    }
}
