/*
 * Shows the static Options values in the controls on Load, lets the user change them, and writes
 * them back on Save. Setting the check boxes during Load fires their CheckedChanged handlers, so
 * the same cascade that runs on user clicks also runs here: Auto-Monitor enables Backup, Backup
 * enables Check Every, and Check Every enables the hours list and switches the owner's backup
 * timer. Save, the check-interval handler and the file picker all cast Owner to MainScreen, so the
 * form must be shown with a MainScreen owner.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Windows Form for the General Options
    /// </summary>
    public partial class GeneralOptions : Form
    {
        // Class level variables
        private MainScreen MainScreen;
        /// <summary>
        /// Filled only by DD_Item_Search_SelectedIndexChanged, which also fires when Load sets the
        /// list's text, and copied into Options.ItemSearch on Save.
        /// </summary>
        private string ItemSearch;

        /// <summary>
        /// Constructor to set the Owner Form
        /// </summary>
        /// <param name="MainScreen">Form that is the Parent of this Form</param>
        public GeneralOptions(MainScreen MainScreen)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            this.MainScreen = MainScreen;
        }

        public GeneralOptions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the Form is first loaded
        /// </summary>
        private void GeneralOptions_Load(object sender, EventArgs e)
        {
            TB_Default_Player.Text = Options.DefaultPlayer;
            TB_Default_Server.Text = Options.DefaultServer;
            CB_Check_Every.Checked = Options.CheckEvery;
            // Turns milliseconds into hours and formats them with ".##" so the text matches the
            // list entries, e.g. 900000 ms gives 0.25, shown as ".25", and 3600000 ms gives "1".
            DD_Check_Every.Text = (Options.Milliseconds / 1000.0 / 60 / 60).ToString(".##", CultureInfo.InvariantCulture);
            CB_Backup.Checked = Options.BackupLogfiles;
            DD_Backup_Every_MB.Text = Options.Megabytes + "";
            CB_Auto_Monitor.Checked = Options.DefaultAutoMonitor;

            // Get just the Filename, not the full Path
            if (Options.DefaultAutoMonitorFile != "None Selected")
            {
                // Index just past the last backslash, or 0 when there is none, so the whole string
                // is kept.
                int LastLocations = 0;

                for (int i = 0; i < Options.DefaultAutoMonitorFile.Length; i++)
                    if (Options.DefaultAutoMonitorFile[i] == '\\')
                        LastLocations = i + 1;

                // For "C:\Logs\a.txt" the backslashes sit at 2 and 7, so LastLocations is 8 and
                // Substring(8, 5) gives "a.txt".
                L_AutoMonitor_Filename.Text = Options.DefaultAutoMonitorFile.Substring(LastLocations,
                                              Options.DefaultAutoMonitorFile.Length - LastLocations);
            }

            // This label also holds the value: Save reads L_Backup_Path.Text back into
            // Options.BackupFolder.
            L_Backup_Path.Text = Options.BackupFolder;
            CB_Dont_Show_No_Damage_Players.Checked = Options.DontShowNoDamagePlayers;
            CB_Auto_Combine_Pets.Checked = Options.AutoCombinePets;
            CB_Show_DamageMod_Tab.Checked = Options.ShowDamageModTab;
            CB_Show_Faction_Tab.Checked = Options.ShowFactionTab;
            DD_Random_Timeout.Text = Options.RandomTimeout + "";
            DD_Random_Amount_To_Send.Text = Options.RandomAmountToSend + "";
            DD_Item_Search.Text = Options.ItemSearch;
        }

        /// <summary>
        /// Sets the Options if any changes were made and saves the Settings
        /// </summary>
        private void B_General_Options_Save_Click(object sender, EventArgs e)
        {
            // Save needs the owner because it updates the owner's timer and tabs directly.
            MainScreen MainScreen = (MainScreen)Owner;

            // Sets the default player name
            Options.DefaultPlayer = TB_Default_Player.Text;
            // The server name is always stored in lower case.
            Options.DefaultServer = TB_Default_Server.Text.ToLower();
            Options.DefaultAutoMonitor = CB_Auto_Monitor.Checked;

            // If the auto-monitor is getting turned off, reset the file name
            if (CB_Auto_Monitor.Checked == false)
                Options.DefaultAutoMonitorFile = "None Selected";
            Options.BackupLogfiles = CB_Backup.Checked;
            Options.Megabytes = Convert.ToInt32(DD_Backup_Every_MB.Text);
            Options.CheckEvery = CB_Check_Every.Checked;
            // Hours become milliseconds, e.g. ".25" gives 0.25 * 1000 * 60 * 60 = 900000. The
            // value is parsed with the invariant culture so the leading "." parses the same
            // everywhere.
            Options.Milliseconds = (int)(Convert.ToDouble(DD_Check_Every.Text, CultureInfo.InvariantCulture) * 1000 * 60 * 60);
            // The new interval takes effect on the running timer right away, not only after a
            // restart.
            MainScreen.TMR_Auto_Backup.Interval = Options.Milliseconds;
            Options.BackupFolder = L_Backup_Path.Text;
            Options.DontShowNoDamagePlayers = CB_Dont_Show_No_Damage_Players.Checked;
            Options.AutoCombinePets = CB_Auto_Combine_Pets.Checked;
            Options.ShowDamageModTab = CB_Show_DamageMod_Tab.Checked;
            Options.ShowFactionTab = CB_Show_Faction_Tab.Checked;
            // Parsed with the current culture, unlike the check interval above.
            Options.RandomTimeout = Convert.ToDouble(DD_Random_Timeout.Text);
            Options.RandomAmountToSend = Convert.ToInt32(DD_Random_Amount_To_Send.Text);
            Options.ItemSearch = ItemSearch;
            // Refreshes the main screen's tabs from the two flags just stored.
            MainScreen.ShowTabPages(Options.ShowDamageModTab, 1);
            MainScreen.ShowTabPages(Options.ShowFactionTab, 2);

            // Runs after every Options field is updated, so the saved file holds the full new
            // state.
            MainScreen.SaveSettings(MainScreen.SettingsFileName);

            Close();
        }

        /// <summary>
        /// Enables and Disables the options for Auto Monitoring EQ
        /// </summary>
        private void CB_Auto_Monitor_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Auto_Monitor.Checked)
            {
                // Only Backup and the file button are enabled here; Check Every stays disabled
                // until Backup is checked.
                CB_Backup.Enabled = true;
                B_Select_Auto_Monitor.Enabled = true;

                // If no log file is set, go set one
                if (Options.DefaultAutoMonitorFile == "None Selected")
                    B_Select_Auto_Monitor_Click(sender, e);
            }
            else
            {
                // Unchecking Backup first runs CB_Backup_CheckedChanged, which already clears
                // Check Every, and clearing Check Every stops the owner's timer through its own
                // handler.
                CB_Backup.Checked = false;
                CB_Backup.Enabled = false;
                CB_Check_Every.Checked = false;
                CB_Check_Every.Enabled = false;
                B_Select_Auto_Monitor.Enabled = false;
            }
        }

        /// <summary>
        /// Enables and Disables the options for Auto Backup
        /// </summary>
        private void CB_Backup_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Backup.Checked)
            {
                CB_Check_Every.Enabled = true;
                DD_Backup_Every_MB.Enabled = true;
                B_Select_Save_Directory.Enabled = true;
            }
            else
            {
                // Clearing Check Every here also disables the owner's backup timer through
                // CB_Check_Every_CheckedChanged.
                CB_Check_Every.Checked = false;
                CB_Check_Every.Enabled = false;
                DD_Backup_Every_MB.Enabled = false;
                B_Select_Save_Directory.Enabled = false;
            }
        }

        /// <summary>
        /// Turns on and off the timer for the Automatic Backup
        /// </summary>
        private void CB_Check_Every_CheckedChanged(object sender, EventArgs e)
        {
            MainScreen MainScreen = (MainScreen)Owner;

            // Starts or stops the owner's backup timer as soon as the box changes, before Save is
            // pressed.
            if (CB_Check_Every.Checked)
            {
                DD_Check_Every.Enabled = true;
                MainScreen.TMR_Auto_Backup.Enabled = true;
            }
            else
            {
                DD_Check_Every.Enabled = false;
                MainScreen.TMR_Auto_Backup.Enabled = false;
            }
        }

        /// <summary>
        /// Opens up a dialog for the user to select an EQ Log File to Monitor on Startup
        /// </summary>
        private void B_Select_Auto_Monitor_Click(object sender, EventArgs e)
        {
            MainScreen MainScreen = (MainScreen)Owner;
            OpenFileDialog ofd = new OpenFileDialog()
            {
                InitialDirectory = Options.DefaultPath,
                Filter = "EQ Log Files|*.txt",
                Title = "Select an EverQuest Log File"
            };

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The path is stored only if the main screen's CheckFile accepts it.
                if (MainScreen.CheckFile(ofd.FileName) == true)
                {
                    Options.DefaultAutoMonitorFile = ofd.FileName;
                    int LastLocations = 0;

                    for (int i = 0; i < ofd.FileName.Length; i++)
                        if (ofd.FileName[i] == '\\')
                            LastLocations = i + 1;

                    L_AutoMonitor_Filename.Text = ofd.FileName.Substring(LastLocations,
                                                  ofd.FileName.Length - LastLocations);

                    // The Save handler persists all options and closes this form; the main screen
                    // then opens the chosen file in "Monitor" mode, with the path passed as the
                    // sender object.
                    B_General_Options_Save_Click(sender, e);
                    object filename = Options.DefaultAutoMonitorFile;
                    MainScreen.Last_Loaded_Click(filename, e, "Monitor");
                }
                else
                {
                    // A rejected file unchecks Auto-Monitor only when no earlier file exists, so a
                    // previous valid choice survives.
                    if (Options.DefaultAutoMonitorFile == "None Selected")
                    {
                        CB_Auto_Monitor.Checked = false;
                    }
                }
            }
            else
            {
                // Cancelling works the same way: the box is cleared only if no file was ever
                // chosen.
                if (Options.DefaultAutoMonitorFile == "None Selected")
                {
                    CB_Auto_Monitor.Checked = false;
                }
            }
        }

        /// <summary>
        /// Opens up a dialog for the user to select a Directory for Automatic Backup
        /// </summary>
        private void B_Select_Save_Directory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // The folder is stored with a trailing backslash added.
                L_Backup_Path.Text = fbd.SelectedPath + "\\";
            }
        }

        /// <summary>
        /// Changes the selection for Item Lookup
        /// </summary>
        private void DD_Item_Search_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text that matches none of the four names leaves ItemSearch as it was.
            switch (DD_Item_Search.Text)
            {
                case "EQItems":
                    ItemSearch = "EQItems";
                    break;
                case "EQResource":
                    ItemSearch = "EQResource";
                    break;
                case "Lucy":
                    ItemSearch = "Lucy";
                    break;
                case "Allakhazam":
                    ItemSearch = "Allakhazam";
                    break;
            }
        }
    }
}
