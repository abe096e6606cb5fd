/*
 * Checks how a stamped combat log becomes fights and overview tables, both from a one-shot Open
 * and from monitoring that picks up appended lines. Logs come from TestBase.WriteLog, where a
 * line's stamp only moves forward on a "+N " prefix, so the expected start times and durations
 * below follow from those prefixes. Each test builds its own MainScreen and loads through
 * Last_Loaded_Click with "Open" or "Monitor". It then reads public state, or private controls and
 * timer handlers through reflection.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    public class LogReadingTests : TestBase
    {
        /// <summary>
        /// Stamps start at 20:00:00 and advance only on "+N". The orc fight runs from the first hit
        /// at 20:00:05 to the kill at 20:00:10. The "+45" puts the gnoll lines at 20:00:55 and
        /// 20:00:57, after a gap the tests expect to separate the two fights.
        /// </summary>
        private static readonly string[] TwoFights = {
            "You have entered Greater Faydark.",
            "[110 Warlord (Warrior)] Tanko (Barbarian) <Test>",
            "Tanko has joined the group.",
            "Gobaner says, 'My leader is Velro.'",
            "You begin casting Pyre of Mori.",
            "+5 You hit an orc pawn for 1200 points of fire damage by Pyre of Mori.",
            "Tanko slashes an orc pawn for 800 points of damage.",
            "+1 An orc pawn bites Tanko for 300 points of damage.",
            "An orc pawn tries to bite Tanko, but Tanko parries!",
            "+1 Gobaner bites an orc pawn for 500 points of damage. (Critical)",
            "You slash an orc pawn for 250 points of damage. (Lucky Critical Flurry)",
            "+1 Healy healed Tanko for 250 (1000) hit points by Light of Life.",
            "+1 An orc pawn has taken 400 damage from your Pyre of Mori.",
            "Tanko tries to slash an orc pawn, but misses!",
            "+1 Tanko slashes an orc pawn for 900 points of damage.",
            "An orc pawn has been slain by Tanko!",
            "+45 Tanko kicks a gnoll for 100 points of damage.",
            "+2 You hit a gnoll for 3000 points of magic damage by Ignite Bones.",
        };

        /// <summary>
        /// Finds the one row whose first column holds Name. Single throws when the name is missing
        /// or repeated, so a wrong label fails instead of reading another row.
        /// </summary>
        private static DataRow Row(DataTable Table, string Name)
        {
            return Table.Rows.Cast<DataRow>().Single(R => (string)R[0] == Name);
        }

        [Fact]
        public void OpenReadsTheLogIntoFightsAndTheOverview()
        {
            using (MainScreen Screen = new MainScreen())
            {
                // The file name eqlog_Velro_test.txt is what makes Velro the player, so the "You"
                // lines count as Velro's.
                Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt", TwoFights), EventArgs.Empty, "Open");

                Assert.Equal("Velro", MainScreen.Player);
                Assert.Equal(new[] { "an orc pawn", "a gnoll" }, Screen.Fights.Select(F => F.OpponentName));
                Fight Orc = Screen.Fights[0];
                // 4050 is 1200 + 800 + 500 + 250 + 400 + 900: every landed hit on the orc,
                // including the pet, the flurry and the damage-over-time tick. The parried and
                // missed swings add nothing.
                Assert.Equal(4050, Orc.OpponentQDPS.DamageTaken);
                // Only the one bite on Tanko counts as the orc's damage dealt.
                Assert.Equal(300, Orc.OpponentQDPS.DamageDealt);
                Assert.Equal("Greater Faydark", Orc.Zone);
                Assert.Equal(PartyType.Group, Orc.Party);
                Assert.Equal(Screen.GetNumber("Tanko"), Orc.SlainBy);
                // Tanko's class comes from the "[110 Warlord (Warrior)]" line, which appears
                // before any fighting.
                Assert.Equal(ClassType.Warrior, Screen.Num2Class[Screen.GetNumber("Tanko")]);
                Assert.Single(Orc.MasterSpellList);
                // The gnoll fight is 100 + 3000.
                Assert.Equal(3100, Screen.Fights[1].OpponentQDPS.DamageTaken);

                ListView Fights = Get<ListView>(Screen, "LV_Fights");
                // Duration 6 counts the stamps 20:00:05 through 20:00:10 inclusive, and 675 is
                // 4050 / 6. The listed start is the first hit's stamp, not the earlier cast.
                Assert.Equal(new[] { "1", "an orc pawn", "Greater Faydark", "20:00:05", "6", "4050", "675" },
                    Fights.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(S => S.Text));

                Screen.Show();
                // Selecting the first fight fills the overview tables read below.
                Fights.Items[0].Selected = true;
                Assert.Equal(4050L, Row(Screen.DT_Overview_Damage_Combined, "Total")[1]);
                // With pets combined, Velro's row is his own 1200 + 250 + 400 plus the 500 of
                // Gobaner. The "My leader is Velro." line ties that pet to him.
                Assert.Equal(2350L, Row(Screen.DT_Overview_Damage_Combined, "Velro + pets")[1]);
                Assert.Equal(1700L, Row(Screen.DT_Overview_Damage_Combined, "Tanko")[1]);
                Assert.Equal("Warrior", Row(Screen.DT_Overview_Damage_Combined, "Tanko")[12]);
                // The landed 250 goes in column 1, and the bracketed 1000 goes in column 5.
                Assert.Equal(250L, Row(Screen.DT_Overview_Healing, "Healy")[1]);
                Assert.Equal(1000L, Row(Screen.DT_Overview_Healing, "Healy")[5]);

                // Unticking the box switches to the individual table. Velro alone is 1850, the pet
                // gets its own row named with its owner, and the damage grid's DataSource moves to
                // that table.
                Get<CheckBox>(Screen, "CB_Combine_Pets").Checked = false;
                Assert.Equal(1850L, Row(Screen.DT_Overview_Damage_Individual, "Velro")[1]);
                Assert.Equal(500L, Row(Screen.DT_Overview_Damage_Individual, "Gobaner (Velro)")[1]);
                Assert.Same(Screen.DT_Overview_Damage_Individual, Get<DataGridView>(Screen, "DGV_Overview_Damage").DataSource);
            }
        }

        [Fact]
        public void TheOverviewOfAFightWithoutPlayerHitsHasNoAverageHit()
        {
            // With this off and only the gnoll's hit on the player parsed, the Total row's column
            // 8 must come out 0 when no player hit was recorded.
            Options.DontShowNoDamagePlayers = false;
            using (MainScreen Screen = new MainScreen())
            {
                // ParseLine takes one stamped line straight into the parser, with no file
                // involved.
                Screen.Parser.ParseLine(Stamp("A gnoll bites YOU for 50 points of damage.")[0]);
                Screen.Parser.LatestFight().Overview_Damage(false);
                Assert.Equal(0L, Row(Screen.DT_Overview_Damage_Individual, "Total")[8]);
            }
        }

        [Fact]
        public void MonitorReadsWhatIsAppended()
        {
            using (MainScreen Screen = new MainScreen())
            {
                // Take(16) stops after the orc's death line, so only the orc fight exists before
                // the append.
                string Log = WriteLog("eqlog_Velro_test.txt", TwoFights.Take(16).ToArray());
                Screen.Last_Loaded_Click(Log, EventArgs.Empty, "Monitor");
                Assert.Single(Screen.Fights);

                // These lines carry their own later stamps instead of going through Stamp. The
                // monitor tick must pick them up and close the gnoll fight with the player as its
                // killer.
                File.AppendAllLines(Log, new[] {
                    "[Sat Dec 12 20:02:00 2026] You hit a gnoll for 3000 points of magic damage by Ignite Bones.",
                    "[Sat Dec 12 20:02:01 2026] You have slain a gnoll!" });
                Call(Screen, "TMR_Monitor_Tick", null, EventArgs.Empty);

                Assert.Equal(2, Screen.Fights.Count);
                Assert.Equal(Screen.PlayerNumber, Screen.Fights[1].SlainBy);
                Assert.Equal(2, Get<ListView>(Screen, "LV_Fights").Items.Count);
            }
        }

        [Fact]
        public void AutoMonitorStartsWithTheWindow()
        {
            // These are set before construction because the screen reads them when it starts.
            // Nothing is parsed until the form is shown and its queued messages run.
            Options.DefaultAutoMonitor = true;
            Options.DefaultAutoMonitorFile = WriteLog("eqlog_Velro_test.txt", TwoFights);
            using (MainScreen Screen = new MainScreen())
            {
                Assert.Empty(Screen.Fights);
                Screen.Show();
                Application.DoEvents();
                Assert.Equal("an orc pawn", Screen.Fights[0].OpponentName);
                // The orc fight is finished, while the gnoll fight has no kill line and may still
                // be active, so the two lists are counted together.
                Assert.Equal(2, Screen.Parser.ActiveFights.Count + Screen.Fights.Count);
                Assert.True(Get<ToolStripMenuItem>(Screen, "MI_Stop_Monitoring").Enabled);
            }
        }

        [Fact]
        public void CheckFileTakesOnlyStampedLogs()
        {
            // WriteLog stamps even this plain line, and that stamp is what lets CheckFile accept
            // it.
            using (MainScreen Screen = new MainScreen())
                Assert.True(Screen.CheckFile(WriteLog("eqlog_Velro_test.txt", "Welcome to EverQuest!")));
        }

        [Fact]
        public void PlayerComesFromTheFileNameElseTheDefault()
        {
            Options.DefaultPlayer = "Defaulty";
            // eqlog_Velro_server.txt yields Velro, while combat.txt has no such part and falls
            // back to DefaultPlayer.
            Assert.Equal("Velro", MainScreen.PlayerFromFileName("/logs/eqlog_Velro_server.txt"));
            Assert.Equal("Defaulty", MainScreen.PlayerFromFileName("/logs/combat.txt"));
        }
    }
}
