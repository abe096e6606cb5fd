/*
 * Feeds single stamped lines straight to the parser of one MainScreen and checks the damage, heal
 * and spell entries they add to the open fight against a gnoll. The constructor's opening hit
 * starts that fight, so later lines are looked up through ActiveFights. Last finds the entry a fed
 * line added by its line count. Two facts work apart from that fight: one checks how LogLine
 * treats lines without a full stamp, the other opens a log file to see how a line that throws is
 * reported.
 */
using System.IO;
using System.Linq;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    /// <summary>
    /// Each line form of the log, read through LogParser.ParseLine into the fight against a gnoll.
    /// </summary>
    public class LineFormTests : TestBase
    {
        private readonly MainScreen Screen;

        public LineFormTests()
        {
            Options.DefaultPlayer = "Velro";
            Screen = new MainScreen();
            // Opens the gnoll fight so that Gnoll has an entry to find in every fact.
            Feed("You slash a gnoll for 1 point of damage.");
        }

        private void Feed(params string[] Lines)
        {
            // Lines pass through Stamp and then go straight to ParseLine, with no log file or
            // fight splitting.
            foreach (string Line in Stamp(Lines))
                Screen.Parser.ParseLine(Line);
        }

        private Fight Gnoll => Screen.Parser.ActiveFights[Screen.GetNumber("a gnoll")];

        private Damage Last(string Line)
        {
            Feed(Line);
            // The highest line count is the entry the fed line added, provided that line yields
            // damage.
            return Gnoll.MasterDamageList.OrderBy(D => D.LineCount).Last();
        }

        private int N(string Name) => Screen.GetNumber(Name);

        [Fact]
        public void MeleeHitsAndMisses()
        {
            Damage D = Last("You slash a gnoll for 100 points of damage.");
            // For a plain melee hit, the player attacks and the gnoll defends, and with no crit
            // there is no luck.
            Assert.Equal((N("Velro"), N("a gnoll"), 100L, AttackType.Slash, DefenseType.Hit, CriticalType.Normal, LuckType.None), (D.Attacker, D.Opponent, D.Value, D.AType, D.DType, D.CType, D.LType));

            D = Last("Tanko frenzies on a gnoll for 50 points of damage. (Riposte Strikethrough Wild Rampage)");
            // Each word in the trailing parentheses sets its own field.
            Assert.Equal((AttackType.Frenzy, RiposteType.Riposte, StrikethroughType.Strikethrough, RampageType.WildRamp), (D.AType, D.RPType, D.STType, D.RType));

            D = Last("A gnoll tries to bite YOU, but YOU dodge!");
            // A miss by the gnoll swaps the roles and records a value of 0.
            Assert.Equal((N("a gnoll"), N("Velro"), 0L, AttackType.Bite, DefenseType.Dodge), (D.Attacker, D.Opponent, D.Value, D.AType, D.DType));
            Assert.Equal(DefenseType.Absorbed, Last("A gnoll tries to hit Tanko, but Tanko's magical skin absorbs the blow!").DType);
            Assert.Equal(DefenseType.Invulnerable, Last("A gnoll tries to crush Tanko, but Tanko is INVULNERABLE!").DType);
            Assert.Equal(DefenseType.Miss, Last("Tanko tries to backstab a gnoll, but misses!").DType);
            D = Last("A gnoll bites YOU for 20 points of damage. (Rampage)");
            Assert.Equal((AttackType.Bite, DefenseType.Hit, RampageType.Rampage), (D.AType, D.DType, D.RType));
        }

        [Fact]
        public void CriticalKindsLuckAndCritSize()
        {
            Damage D = Last("Tanko slashes a gnoll for 60 points of damage. (Deadly Strike)");
            // A Deadly Strike without the Lucky tag is unlucky, and its whole 60 becomes the crit
            // size.
            Assert.Equal((CriticalType.Deadly, LuckType.Unlucky, 60L), (D.CType, D.LType, D.CritSize));
            D = Last("You punch a gnoll for 80 points of damage. (Lucky Crippling Blow Flurry)");
            Assert.Equal((CriticalType.Crippling, LuckType.Lucky, FlurryType.Flurry), (D.CType, D.LType, D.FType));
            D = Last("Tanko kicks a gnoll for 70 points of damage. (Finishing Blow)");
            Assert.Equal(CriticalType.Finishing, D.CType);

            // The crit note applies to the next hit: the 700 crush gets Critical and crit size
            // 700, while the 5 crush after it gets none, so the note covers one hit.
            Feed("Tanko scores a critical hit! (700)");
            D = Last("Tanko crushes a gnoll for 700 points of damage.");
            Assert.Equal((CriticalType.Critical, LuckType.Unlucky, 700L), (D.CType, D.LType, D.CritSize));
            Assert.Equal(0, Last("Tanko crushes a gnoll for 5 points of damage.").CritSize);
        }

        [Fact]
        public void SpellDoTAndDamageShieldForms()
        {
            Damage D = Last("Tanko hit a gnoll for 2000 points of cold damage by Ice Spear. (Lucky Critical Twincast)");
            // Cold maps to Ice, and the Lucky Critical makes the full 2000 the crit size.
            Assert.Equal((AttackType.DirDmg, ElementType.Ice, "Ice Spear", CriticalType.Critical, LuckType.Lucky, SpecialType.Twincast, 2000L),
                (D.AType, D.EType, D.SpellName, D.CType, D.LType, D.SType, D.CritSize));
            D = Last("A gnoll has taken 300 damage from Plague by Healy.");
            // A DoT that names its caster after "by" is credited to that caster, and one "from
            // your" goes to the player.
            Assert.Equal((N("Healy"), AttackType.DoT, "Plague"), (D.Attacker, D.AType, D.SpellName));
            D = Last("A gnoll has taken 90 damage from your Pyre of Mori. (Critical)");
            Assert.Equal((N("Velro"), AttackType.DoT, CriticalType.Critical), (D.Attacker, D.AType, D.CType));
            D = Last("A gnoll is burned by YOUR flames for 40 points of non-melee damage.");
            // YOUR flames credits the player with a Burn attack.
            Assert.Equal((N("Velro"), 40L, AttackType.Burn), (D.Attacker, D.Value, D.AType));
            D = Last("A gnoll is pierced by Tanko's thorns for 30 points of non-melee damage.");
            Assert.Equal((N("Tanko"), 30L), (D.Attacker, D.Value));
            Assert.Equal((SpecialType.Headshot), Last("You shoot a gnoll for 9000 points of damage. (Headshot)").SType);
        }

        [Fact]
        public void CustomServerFormsOnlyWhenChosen()
        {
            int Before = Gnoll.MasterDamageList.Count;
            Feed("Tanko hit a gnoll for 55 points of non-melee damage.");
            // Without CustomServer this non-melee form adds nothing.
            Assert.Equal(Before, Gnoll.MasterDamageList.Count);

            Options.CustomServer = true;
            Damage D = Last("Tanko hit a gnoll for 55 points of non-melee damage.");
            Assert.Equal((N("Tanko"), AttackType.DirDmg, 55L), (D.Attacker, D.AType, D.Value));
            D = Last("A gnoll was hit by non-melee for 45 points of damage.");
            // The passive form names no attacker and is given number 1.
            Assert.Equal((1, N("a gnoll"), 45L), (D.Attacker, D.Opponent, D.Value));
        }

        [Fact]
        public void HealsCastsAndChat()
        {
            Feed("Healy healed herself for 500 hit points by Remedy.",
                "Healy healed Tanko over time for 100 (400) hit points by Elixir. (Critical)",
                "Healy begins to cast a spell. <Remedy>",
                "You begin casting Glyph of Destruction.",
                "Your spell fizzles!",
                "Healy's casting is interrupted!",
                "Your target resisted the Ignite Bones spell.",
                "Tanko tells the group, 'You hit a gnoll for 999 points of fire damage by Nuke.'",
                "short line");

            Heal[] Heals = Gnoll.MasterHealList.OrderBy(H => H.LineCount).ToArray();
            Assert.Equal((N("Healy"), N("Healy"), 500L, 500L, HealType.Direct), (Heals[0].Healer, Heals[0].Healee, Heals[0].ActualHeal, Heals[0].FullHeal, Heals[0].HType));
            // Over heal is full minus actual: 400 - 100 = 300; Critical without Lucky gives
            // Unlucky.
            Assert.Equal((N("Tanko"), 100L, 400L, 300L, HealType.OverTime, CriticalType.Critical, LuckType.Unlucky),
                (Heals[1].Healee, Heals[1].ActualHeal, Heals[1].FullHeal, Heals[1].OverHeal, Heals[1].HType, Heals[1].CType, Heals[1].LType));

            Spell[] Spells = Gnoll.MasterSpellList.OrderBy(S => S.LineCount).ToArray();
            // Fizzles and interrupts carry a fixed name in place of a spell.
            Assert.Equal(new[] { "Remedy", "Glyph of Destruction", "Fizzle", "Interrupt", "Ignite Bones" }, Spells.Select(S => S.SpellName));
            // The player's own begin-casting line is Special rather than Success.
            Assert.Equal(new[] { SpellOutcome.Success, SpellOutcome.Special, SpellOutcome.Fizzle, SpellOutcome.Interrupt, SpellOutcome.Resist }, Spells.Select(S => S.Outcome).ToArray());
            Assert.Equal(new[] { N("Healy"), N("Velro"), N("Velro"), N("Healy"), N("Velro") }, Spells.Select(S => S.Caster));
            // Damage text quoted inside chat is not parsed as damage.
            Assert.DoesNotContain(Gnoll.MasterDamageList, D => D.Value == 999);
        }

        [Fact]
        public void ShortOrUnstampedLinesLeaveLogLineEmpty()
        {
            foreach (string Line in new[] { "", "[Sat Dec 12 20:00:01", "You slash a gnoll for 100 points of damage." })
            {
                LogLine Current = new LogLine(Line);
                // An empty line, a cut-short stamp and an unstamped line all leave Text null and
                // TimeSec 0.
                Assert.Equal((null, 0L), (Current.Text, Current.TimeSec));
            }
        }

        [Fact]
        public void ALineThatThrowsIsWrittenToTheErrorLog()
        {
            string Log = WriteLog("eqlog_Velro_test.txt", "You hit a gnoll for 99999999999999999999 points of fire damage by Nuke.", "You slash a gnoll for 5 points of damage.");
            Screen.Last_Loaded_Click(Log, System.EventArgs.Empty, "Open");
            // The 20-digit value is more than a long holds; that line's text goes to the error log
            // in Folder, and parsing goes on to count the 5-point slash.
            Assert.Contains("99999999999999999999", File.ReadAllText(Path.Combine(Folder, "VelroVel Errors.txt")));
            Assert.Equal(5, Screen.Fights.Single().OpponentQDPS.DamageTaken);

            Options.DontReportErrors = true;
            File.Delete(Path.Combine(Folder, "VelroVel Errors.txt"));
            Screen.Last_Loaded_Click(Log, System.EventArgs.Empty, "Open");
            // With DontReportErrors the same failing line writes no error file; deleting the file
            // first makes this check meaningful.
            Assert.False(File.Exists(Path.Combine(Folder, "VelroVel Errors.txt")));
        }
    }
}
