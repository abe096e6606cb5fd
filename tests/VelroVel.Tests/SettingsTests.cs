/*
 * Writes settings through SaveSettings and through the General and Send options dialogs. It then
 * builds a new MainScreen to show that they are read back from the per-test settings file and
 * applied to timers and tabs. Each test overwrites Options between the two screens, so only values
 * loaded from the file can pass.
 */
using System.IO;
using System.Windows.Forms;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    public class SettingsTests : TestBase
    {
        [Fact]
        public void SavedSettingsAreReadBackAtTheNextStart()
        {
            using (MainScreen Screen = new MainScreen())
            {
                Options.DefaultPlayer = "Velro";
                Options.Megabytes = 250;
                Options.RandomTimeout = 2.5;
                // 5000000000 is beyond the int range, 2.5 needs a decimal point and "a=b" holds an
                // equals sign; all must come back unchanged.
                Options.AutoClipboardSize = 5000000000;
                Options.DefaultSeparator = "a=b";
                Screen.SaveSettings(MainScreen.SettingsFileName);
            }
            Options.DefaultPlayer = "";
            Options.Megabytes = 1;
            Options.RandomTimeout = 1;
            Options.AutoClipboardSize = 1;
            Options.DefaultSeparator = "|";

            using (new MainScreen())
            {
                Assert.Equal("Velro", Options.DefaultPlayer);
                Assert.Equal(250, Options.Megabytes);
                Assert.Equal(2.5, Options.RandomTimeout);
                Assert.Equal(5000000000, Options.AutoClipboardSize);
                Assert.Equal("a=b", Options.DefaultSeparator);
                // With no log loaded, the player comes from the restored DefaultPlayer.
                Assert.Equal("Velro", MainScreen.Player);
            }
            // This setting is stored as name=value text with a decimal point.
            Assert.Contains("RandomTimeout=2.5", File.ReadAllLines(MainScreen.SettingsFileName));
        }

        [Fact]
        public void GeneralOptionsSaveSetsTimerTabsAndFile()
        {
            Options.CheckEvery = false;
            Options.ShowDamageModTab = false;
            Options.ShowFactionTab = true;
            using (MainScreen Screen = new MainScreen())
            {
                TabControl Tabs = Get<TabControl>(Screen, "TC_Main");
                Assert.False(Tabs.TabPages.Contains(Get<TabPage>(Screen, "TP_DamageMods")));

                GeneralOptions Dialog = new GeneralOptions(Screen);
                Dialog.Show(Screen);
                Get<CheckBox>(Dialog, "CB_Check_Every").Checked = true;
                // The 6 is in hours, so the auto-backup interval becomes 6 × 3600 × 1000 =
                // 21600000 ms.
                Get<ComboBox>(Dialog, "DD_Check_Every").Text = "6";
                Get<CheckBox>(Dialog, "CB_Show_DamageMod_Tab").Checked = true;
                Get<CheckBox>(Dialog, "CB_Show_Faction_Tab").Checked = false;
                Get<ComboBox>(Dialog, "DD_Item_Search").Text = "Lucy";
                Get<Button>(Dialog, "B_General_Options_Save").PerformClick();

                Assert.True(Screen.TMR_Auto_Backup.Enabled);
                Assert.Equal(21600000, Screen.TMR_Auto_Backup.Interval);
                // The re-enabled DamageMods page comes back at index 5.
                Assert.Equal(5, Tabs.TabPages.IndexOf(Get<TabPage>(Screen, "TP_DamageMods")));
                Assert.False(Tabs.TabPages.Contains(Get<TabPage>(Screen, "TP_Factions")));
            }
            // Milliseconds is cleared so that the 21600000 must come from the saved file.
            Options.Milliseconds = 1;
            Options.ItemSearch = "";
            using (MainScreen Screen = new MainScreen())
            {
                Assert.Equal(21600000, Screen.TMR_Auto_Backup.Interval);
                Assert.True(Screen.TMR_Auto_Backup.Enabled);
                Assert.Equal("Lucy", Options.ItemSearch);
                Assert.True(Get<TabControl>(Screen, "TC_Main").TabPages.Contains(Get<TabPage>(Screen, "TP_DamageMods")));
            }
        }

        [Fact]
        public void SendOptionsSaveSetsSendTimerAndFile()
        {
            Options.AutoClipboardSize = 10000;
            using (MainScreen Screen = new MainScreen())
            {
                SendOptions Dialog = new SendOptions(Screen);
                Dialog.Show(Screen);
                Get<TextBox>(Dialog, "TB_Default_Output_Channel").Text = "/rs";
                // 12 seconds becomes a 12000 ms interval for TMR_Delay_Send, both at once and
                // after a restart.
                Get<ComboBox>(Dialog, "DD_Auto_Send_Every_Seconds").Text = "12";
                Get<Button>(Dialog, "B_Send_Options_Save").PerformClick();
                Assert.Equal(12000, Screen.TMR_Delay_Send.Interval);
            }
            Options.DefaultOutputChannel = "";
            using (MainScreen Screen = new MainScreen())
            {
                Assert.Equal("/rs", Options.DefaultOutputChannel);
                Assert.Equal(12000, Screen.TMR_Delay_Send.Interval);
            }
        }
    }
}
