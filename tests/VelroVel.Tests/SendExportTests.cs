/*
 * Formats a parsed fight for chat on the clipboard, including the column options and splitting a
 * long parse over the delay timer. It also writes the XML, Tank CSV and summary JSON exports and
 * builds a combined fight. The constructor, which xUnit runs for each test, opens and shows a
 * MainScreen with an orc fight and a gnoll fight. Tests then set Options before calling Send,
 * SendText or ExportFight, or before clicking menu items.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    /// <summary>
    /// Sending a parse to the clipboard, the three exports and combining fights.
    /// </summary>
    public class SendExportTests : TestBase
    {
        /// <summary>
        /// Built anew for every test, after TestBase has reset Options and the settings file.
        /// </summary>
        private readonly MainScreen Screen;

        public SendExportTests()
        {
            Screen = new MainScreen();
            // Stamps put the orc fight at 20:00:00 to 20:00:02 and, after "+40", the gnoll at
            // 20:00:42 to 20:00:44. Glimmer is Velro's pet, and Tanko's cast shows up as (GoD).
            Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt",
                "Glimmer says, 'My leader is Velro.'",
                "Tanko begins casting Glyph of Destruction.",
                "You hit an orc for 1200 points of fire damage by Pyre.",
                "Tanko slashes an orc for 800 points of damage.",
                "Glimmer bites an orc for 100 points of damage.",
                "+1 An orc bites Tanko for 300 points of damage.",
                "Healy healed Tanko for 250 (1000) hit points by Light of Life.",
                "+1 Tanko slashes an orc for 900 points of damage.",
                "An orc has been slain by Tanko!",
                "+40 Tanko kicks a gnoll for 100 points of damage.",
                "+2 You hit a gnoll for 3000 points of magic damage by Ignite Bones."), EventArgs.Empty, "Open");
            Screen.Show();
        }

        [Fact]
        public void SendPutsTheChosenColumnsOnTheClipboard()
        {
            Options.DefaultOutputChannel = "/gu";
            Get<ListView>(Screen, "LV_Fights").Items[0].Selected = true;
            Get<ToolStripMenuItem>(Screen, "MI_Send").PerformClick();
            // The total of 3000 is 1200 + 800 + 100 + 900 over 3s, and Velro + pets is 1200 plus
            // Glimmer's 100.
            Assert.Equal("/gu an orc in 3s | Total 3000 | 1. Tanko 1700 (GoD) | 2. Velro + pets 1300", Clipboard.GetText());
            Assert.Equal(3, Screen.DT_Overview_Damage_Combined.Rows.Count);
        }

        [Fact]
        public void SendOptionsTurnColumnsOnAndOff()
        {
            Fight Orc = Screen.Fights[0];
            Options.ShowOpponent = false;
            Options.ShowSpecials = false;
            Options.ShowSDPS = true;
            Options.ShowDPS = true;
            Options.ShowSDPSDPSDesc = true;
            Options.ShowPercentage = true;
            Options.ShowTopPlayers = 1;
            Options.DefaultSeparator = "/";
            // 1700 over 3 seconds truncates to 566 for both rates, and 1700 of 3000 is 56.7%. The
            // "/GU" channel is the option default.
            Assert.Equal("/GU 1. Tanko 1700 566 sdps 566 dps 56.7%", Screen.SendText(Orc));

            Get<CheckBox>(Screen, "CB_Combine_Pets").Checked = false;
            Options.ShowOpponent = true;
            Options.ShowTotalDamage = false;
            Options.ShowTopPlayers = 3;
            Options.ShowSDPS = Options.ShowDPS = Options.ShowPercentage = false;
            // Without combined pets, Velro's 1200 and Glimmer's 100 are listed apart. With
            // ShowSDPS, ShowDPS and ShowPercentage off, each entry is only a rank and a name.
            Assert.Equal("/GU an orc in 3s / Total 3000 / 1. Tanko / 2. Velro / 3. Glimmer (Velro)", Screen.SendText(Orc));
        }

        [Fact]
        public void SplitSendGivesChatSizedPiecesOnTheTimer()
        {
            Options.AutoSendSplit = true;
            Options.ShowOpponent = false;
            Options.ShowTopPlayers = 30;
            // Thirteen players hit the rat in the same second for 100 to 112, so the ranks run
            // from Longnamedplaye12 down to Longnamedplaye0.
            Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_big.txt", Enumerable.Range(0, 13).Select(N => "Longnamedplaye" + N + " slashes a rat for " + (100 + N) + " points of damage.").ToArray()), EventArgs.Empty, "Open");
            Screen.Send(Screen.Fights[0]);
            string First = Clipboard.GetText();
            // The first piece holds ten entries: "/GU " plus 224 characters of entries and nine "
            // | " separators comes to 4 + 224 + 27 = 255.
            Assert.Equal(255, First.Length);
            Assert.StartsWith("/GU 1. Longnamedplaye12 112 | ", First);
            Assert.True(Screen.TMR_Delay_Send.Enabled);
            // The remainder waits 6000 ms on TMR_Delay_Send.
            Assert.Equal(6000, Screen.TMR_Delay_Send.Interval);

            // The tick sends the last three entries, numbered on from 11, and stops the timer
            // because nothing remains.
            Call(Screen, "TMR_Delay_Send_Tick", null, EventArgs.Empty);
            Assert.Equal("/GU 11. Longnamedplaye2 102 | 12. Longnamedplaye1 101 | 13. Longnamedplaye0 100", Clipboard.GetText());
            Assert.False(Screen.TMR_Delay_Send.Enabled);
        }

        [Fact]
        public void AutoClipboardSendsFinishedFightsOverTheSize()
        {
            Options.AutoClipboard = true;
            // The rat's 3100 equals this size, and that fight is still sent.
            Options.AutoClipboardSize = 3100;
            Clipboard.SetText("nothing");
            string Log = WriteLog("eqlog_Velro_auto.txt", "You slash an orc for 3200 points of damage.", "+60 You slash a rat for 3100 points of damage.");
            Screen.Last_Loaded_Click(Log, EventArgs.Empty, "Open");
            // Opening and then monitoring the same log leaves the clipboard alone; only the later
            // monitor tick sends.
            Screen.Last_Loaded_Click(Log, EventArgs.Empty, "Monitor");
            Assert.Equal("nothing", Clipboard.GetText());
            Call(Screen, "TMR_Monitor_Tick", null, EventArgs.Empty);
            Assert.StartsWith("/GU a rat in 1s", Clipboard.GetText());
        }

        [Fact]
        public void ExportsWriteXmlCsvAndJson()
        {
            Get<ListView>(Screen, "LV_Fights").Items[0].Selected = true;
            string Xml = Path.Combine(Folder, "f.xml"), Csv = Path.Combine(Folder, "f.csv"), Json = Path.Combine(Folder, "f.json");
            Screen.ExportFight("XML", Xml);
            Screen.ExportFight("Summary", Json);
            // The Tank export writes the selected tank, so Tanko is picked in LV_Tanks with its
            // tab page brought to the front.
            Shown<ListView>(Screen, "LV_Tanks").Items.Cast<ListViewItem>().Single(I => I.Text == "Tanko").Selected = true;
            Screen.ExportFight("Tank", Csv);

            Assert.Equal("<?xml version=\"1.0\"?>", File.ReadLines(Xml).First());
            Assert.Contains("<Data ss:Type=\"String\">Glimmer (Velro)</Data></Cell><Cell><Data ss:Type=\"String\">an orc</Data>", File.ReadAllText(Xml));
            Assert.Equal(new[] { "0000000002,0,None,None,0,0,Glyph of Destruction", "0000000006,1,Bite,Hit,300,0,None", "0000000007,1,None,None,0,250,None" }, File.ReadAllLines(Csv));
            Assert.Contains("\"TargetName\":\"an orc\"", File.ReadAllText(Json));
        }

        [Fact]
        public void CombinePlacesEachFightAfterThePreviousOne()
        {
            ListView Fights = Get<ListView>(Screen, "LV_Fights");
            Fights.Items[0].Selected = true;
            Fights.Items[1].Selected = true;
            Get<ToolStripMenuItem>(Screen, "MI_Combine_Fights").PerformClick();

            Fight Combined = Screen.Fights.Last();
            Assert.Equal("Combined: an orc, a gnoll", Combined.OpponentName);
            // 6100 is the orc's 3000 plus the gnoll's 3100, and the duration adds the three
            // seconds of each fight.
            Assert.Equal(6100, Combined.OpponentQDPS.DamageTaken);
            Assert.Equal(3 + 3, Combined.Duration);
            Assert.Equal(2, Combined.CombinedFightCount);
            // The orc fight holds just Tanko's Glyph of Destruction cast and Healy's heal, so each
            // list has one entry.
            Assert.Single(Combined.MasterSpellList);
            Assert.Single(Combined.MasterHealList);
            // In the combined fight, Velro + pets holds 1300 from the orc plus 3000 from the
            // gnoll.
            Assert.Equal(1300, Combined.CombinedQDPS[Screen.GetNumber("Velro + pets")].DamageDealt - 3000);
            Assert.Equal(3, Fights.Items.Count);
        }
    }
}
