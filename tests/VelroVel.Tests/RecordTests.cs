/*
 * Parses one log that mixes loot, coin, dice rolls, faction and parcel lines. It checks the Loot,
 * Factions and random-roll tabs built from that log, sending the top roll, and the two ways the
 * log is backed up. Open loads and shows a MainScreen, so the tab tests start from the same parsed
 * state. The selective backup splits lines by kind into files named after the log. The automatic
 * backup, run from its timer handler, copies a log over the size limit into the backup folder and
 * empties it while monitoring goes on.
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
    /// Loot, randoms and factions tabs, and the selective and automatic log backups.
    /// </summary>
    public class RecordTests : TestBase
    {
        /// <summary>
        /// Stamps stay at 20:00:00 until the "+60" before Healy's roll and the "+300" before Bob's.
        /// That puts Healy at 20:01:00 and Bob at 20:06:00.
        /// </summary>
        private static readonly string[] Lines = {
            "You have entered Crushbone.",
            "Tanko tells the group, 'inc'",
            "--You have looted a Rusty Dagger from an orc's corpse.--",
            "--Tanko has looted 2 Bone Chips from an orc's corpse.--",
            "You receive 1 platinum, 2 gold and 3 copper from the corpse.",
            "Tanko has chosen to roll on Orc Belt.",
            "**A Magic Die is rolled by Tanko.",
            "**It could have been any number from 1 to 100, but this time it turned up a 42.",
            "+60 **A Magic Die is rolled by Healy.",
            "**It could have been any number from 1 to 100, but this time it turned up a 97.",
            "**A Magic Die is rolled by Velro.",
            "**It could have been any number from 1 to 1000, but this time it turned up a 500.",
            "+300 **A Magic Die is rolled by Bob.",
            "**It could have been any number from 1 to 100, but this time it turned up a 99.",
            "Your faction standing with Crushbone Orcs has been adjusted by -5.",
            "Your faction standing with Kelethin Merchants could not possibly get any better.",
            "You have sent a parcel to Healy.",
            "You slash an orc for 100 points of damage.",
        };

        /// <summary>
        /// Show comes after the load, when the lists are already filled. The caller owns the
        /// returned form and disposes it with using.
        /// </summary>
        private MainScreen Open()
        {
            MainScreen Screen = new MainScreen();
            Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt", Lines), EventArgs.Empty, "Open");
            Screen.Show();
            return Screen;
        }

        /// <summary>
        /// Flattens a ListView into one string array per item, with the item's text first and then
        /// the other subitem texts.
        /// </summary>
        private static string[][] Rows(ListView List)
        {
            return List.Items.Cast<ListViewItem>().Select(I => I.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(S => S.Text).ToArray()).ToArray();
        }

        [Fact]
        public void LootAndFactionTabsListTheRecords()
        {
            using (MainScreen Screen = Open())
            {
                string[][] Loot = Rows(Get<ListView>(Screen, "LV_Loot"));
                // Velro comes from "You have looted". With no count in the line the count shows 1,
                // the source drops the "'s corpse" ending, and the zone is the one entered
                // earlier.
                Assert.Equal(new[] { "Velro", "Rusty Dagger", "1", "an orc", "Crushbone" }, Loot[0].Take(5).ToArray());
                Assert.Equal(new[] { "Tanko", "Bone Chips", "2" }, Loot[1].Take(3).ToArray());
                string[][] Factions = Rows(Get<ListView>(Screen, "LV_Factions"));
                Assert.Equal(new[] { "Crushbone Orcs", "-5" }, Factions[0].Take(2).ToArray());
                // A standing that "could not possibly get any better" is listed as better instead
                // of a number.
                Assert.Equal(new[] { "Kelethin Merchants", "better" }, Factions[1].Take(2).ToArray());
            }
        }

        [Fact]
        public void RandomsGroupByRangeUntilTheTimeoutAndSendTheTopRolls()
        {
            // With timeout 5, the 60-second gap keeps Healy's roll with Tanko's. Bob's roll, 300
            // seconds later, opens a new group even though the range is again 1 to 100.
            Options.RandomTimeout = 5;
            Options.RandomAmountToSend = 1;
            Options.DefaultOutputChannel = "/rs";
            using (MainScreen Screen = Open())
            {
                ListView Groups = Shown<ListView>(Screen, "LV_Random_Groups");
                // Velro's 1 to 1000 roll gets its own group because the range differs; R[2] is the
                // roll count.
                Assert.Equal(new[] { "1 to 100:2", "1 to 1000:1", "1 to 100:1" }, Rows(Groups).Select(R => R[0] + ":" + R[2]).ToArray());
                Groups.Items[0].Selected = true;
                // Rolls in the selected group are listed highest first.
                Assert.Equal(new[] { "Healy 97", "Tanko 42" }, Rows(Get<ListView>(Screen, "LV_Randoms")).Select(R => R[0] + " " + R[1]).ToArray());

                Get<Button>(Screen, "B_Send_Randoms").PerformClick();
                // RandomAmountToSend of 1 keeps only the top roll, placed after the chosen
                // channel.
                Assert.Equal("/rs Random 1 to 100: Healy 97", Clipboard.GetText());
            }
        }

        [Fact]
        public void SelectiveBackupWritesOnlyTheTickedKinds()
        {
            Options.BackupFolder = Folder + "\\";
            using (MainScreen Screen = Open())
            {
                BackupOptions Dialog = new BackupOptions(Screen);
                Dialog.Show(Screen);
                // Every box is set explicitly so that defaults cannot add extra kinds.
                foreach (string Box in new[] { "CB_Backup_Chat", "CB_Backup_Loot", "CB_Backup_Coin", "CB_Backup_Advanced_Loot", "CB_Backup_Random", "CB_Backup_Faction", "CB_Backup_Parcels" })
                    Get<CheckBox>(Dialog, Box).Checked = Box == "CB_Backup_Loot" || Box == "CB_Backup_Random" || Box == "CB_Backup_Parcels";
                Get<Button>(Dialog, "B_Backup").PerformClick();
            }
            string[] Stamped = Stamp(Lines);
            // Each kind goes to the log's name plus _Loot, _Random or _Parcel. The loot file holds
            // the two looted lines but not the coin line that follows them.
            Assert.Equal(Stamped.Skip(2).Take(2), File.ReadAllLines(Path.Combine(Folder, "eqlog_Velro_test_Loot.txt")));
            // Indices 6 to 13 are the die and result lines. The "chosen to roll" line at index 5
            // is AdvancedLoot and is left out.
            Assert.Equal(Stamped.Skip(6).Take(8), File.ReadAllLines(Path.Combine(Folder, "eqlog_Velro_test_Random.txt")));
            Assert.Equal(new[] { Stamped[16] }, File.ReadAllLines(Path.Combine(Folder, "eqlog_Velro_test_Parcel.txt")));
            // The log's own name does not match the pattern, so exactly three files were written
            // and none for the unticked kinds.
            Assert.Equal(4, Directory.GetFiles(Folder, "eqlog_Velro_test_*").Length + 1);
            // These sample lines belong to the unticked kinds, which is why none of them appears
            // in any file.
            Assert.Equal(new[] { "Chat", "Coin", "AdvancedLoot", "Faction" }, new[] { Lines[1], Lines[4], Lines[5], Lines[14] }.Select(LogParser.LineKind).ToArray());
        }

        [Fact]
        public void AutoBackupCopiesAndEmptiesALogOverTheSize()
        {
            Options.BackupFolder = Path.Combine(Folder, "backup");
            Directory.CreateDirectory(Options.BackupFolder);
            Options.BackupLogfiles = true;
            Options.Megabytes = 1;
            // Each stamped line is about 67 bytes with its line break, so 20000 of them pass the 1
            // MB Megabytes limit.
            string Log = WriteLog("eqlog_Velro_test.txt", Enumerable.Repeat("You slash an orc for 1 point of damage.", 20000).ToArray());
            long Size = new FileInfo(Log).Length;
            Assert.True(Size > 1024 * 1024);
            using (MainScreen Screen = new MainScreen())
            {
                Screen.Last_Loaded_Click(Log, EventArgs.Empty, "Monitor");
                // One tick copies the whole file into the backup folder, then truncates the log to
                // zero bytes.
                Call(Screen, "TMR_Auto_Backup_Tick", null, EventArgs.Empty);
                Assert.Equal(0, new FileInfo(Log).Length);
                Assert.Equal(Size, new FileInfo(Directory.GetFiles(Options.BackupFolder).Single()).Length);

                File.AppendAllLines(Log, new[] { "[Sat Dec 12 21:00:00 2026] You slash a rat for 7 points of damage." });
                // A second tick on the now tiny file makes no new backup.
                Call(Screen, "TMR_Auto_Backup_Tick", null, EventArgs.Empty);
                Assert.Single(Directory.GetFiles(Options.BackupFolder));
                // The monitor must still read the appended rat line from the emptied file and open
                // a new fight with its 7 points.
                Call(Screen, "TMR_Monitor_Tick", null, EventArgs.Empty);
                Assert.Equal((7L, "a rat"), (Screen.Fights.Last().OpponentQDPS.DamageTaken, Screen.Fights.Last().OpponentName));
            }
        }
    }
}
