/*
 * Lets the user choose which data categories a selective backup includes, then starts it. Load
 * copies the shared Options flags into the seven checkboxes. Each checkbox's CheckedChanged
 * handler writes its state straight back to the matching flag, so Options always matches the
 * boxes. The Backup button hands off to the owning MainScreen's SelectiveBackup and then closes
 * the form.
 */
using System;
using System.Windows.Forms;

namespace VelroVel {
    public partial class BackupOptions : Form {
        private MainScreen MainScreen;

        public BackupOptions(MainScreen MainScreen) {
            InitializeComponent();
            this.MainScreen = MainScreen;
        }

        public BackupOptions() {
            InitializeComponent();
        }

        /// <summary>
        /// Mirrors this checkbox into Options.BackupChat; the other six handlers do the same for
        /// their own flag.
        /// </summary>
        private void CB_Backup_Chat_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Chat.Checked)
                Options.BackupChat = true;
            else
                Options.BackupChat = false;
        }

        private void CB_Backup_Loot_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Loot.Checked)
                Options.BackupLoot = true;
            else
                Options.BackupLoot = false;
        }

        private void CB_Backup_Coin_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Coin.Checked)
                Options.BackupCoin = true;
            else
                Options.BackupCoin = false;
        }

        private void CB_Backup_Advanced_Loot_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Advanced_Loot.Checked)
                Options.BackupAdvancedLoot = true;
            else
                Options.BackupAdvancedLoot = false;
        }

        private void CB_Backup_Random_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Random.Checked)
                Options.BackupRandom = true;
            else
                Options.BackupRandom = false;
        }

        private void CB_Backup_Faction_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Faction.Checked)
                Options.BackupFaction = true;
            else
                Options.BackupFaction = false;
        }

        private void CB_Backup_Parcels_CheckedChanged(object sender, EventArgs e) {
            if (CB_Backup_Parcels.Checked)
                Options.BackupParcels = true;
            else
                Options.BackupParcels = false;
        }

        /// <summary>
        /// Owner must be a MainScreen when this form is shown. With a null Owner the call throws,
        /// and an owner of another type fails the cast. Close runs only after SelectiveBackup
        /// returns.
        /// </summary>
        private void B_Backup_Click(object sender, EventArgs e) {
            MainScreen MainScreen = (MainScreen) Owner;
            MainScreen.SelectiveBackup();
            Close();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value differs, and the handler then
        /// writes back the same value, so loading leaves Options unchanged.
        /// </summary>
        private void BackupOptions_Load(object sender, EventArgs e) {
            CB_Backup_Chat.Checked = Options.BackupChat;
            CB_Backup_Loot.Checked = Options.BackupLoot;
            CB_Backup_Coin.Checked = Options.BackupCoin;
            CB_Backup_Advanced_Loot.Checked = Options.BackupAdvancedLoot;
            CB_Backup_Random.Checked = Options.BackupRandom;
            CB_Backup_Faction.Checked = Options.BackupFaction;
            CB_Backup_Parcels.Checked = Options.BackupParcels;
        }
    }
}
