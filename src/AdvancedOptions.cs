/*
 * Lets the user edit advanced settings. On load it copies values from the static Options into the
 * form's drop-downs and checkboxes. On Save it writes them back, has the owning MainScreen save
 * the settings file, and restarts the application. The Save handler casts Owner to MainScreen, so
 * the form must be shown with a MainScreen as its owner.
 */
using System;
using System.Windows.Forms;

namespace VelroVel {
    public partial class AdvancedOptions : Form {

        private MainScreen MainScreen;

        public AdvancedOptions( MainScreen MainScreen ) {
            InitializeComponent( );
            this.MainScreen = MainScreen;
        }

        public AdvancedOptions( ) {
            InitializeComponent( );
        }

        private void AdvancedOptions_Load( object sender, EventArgs e ) {
            // On a DropDownList box, setting Text selects the item with matching text. For
            // example, a FightTimeout of 12 selects "12".
            DD_Fight_Timeout.Text = Options.FightTimeout.ToString( );
            DD_Fight_Minimum_Damage.Text = Options.FightMinimumDamage.ToString( );
            DD_Spell_Reverse_Timeout.Text = Options.AddSpellsBeforeFightStart.ToString( );
            DD_Fight_Start_Mode.Enabled = Options.EnableFightStartMode;
            DD_Fight_Start_Mode.Text = Options.FightStartMode;
            CB_Dont_Count_Killshot_Damage.Checked = Options.DontCountKillshotDamage;
            // Checking this box raises CheckedChanged, which enables the two pull drop-downs. So a
            // stored IgnorePulling of true leaves them editable.
            CB_Ignore_Pulls.Checked = Options.IgnorePulling;
            DD_Pull_Timeout.Text = Options.PullTimeout.ToString( );
            DD_Pull_Damage_Cutoff.Text = Options.PullDamageCutoff.ToString( );
            CB_Dont_Show_Errors.Checked = Options.DontShowErrors;
            CB_Dont_Report_Errors.Checked = Options.DontReportErrors;

            // The CustomServer flag maps to the logfile type: true shows "Custom", false shows
            // "Official".
            if ( Options.CustomServer ) {
                DD_Logfile_Type.Text = "Custom";
            } else {
                DD_Logfile_Type.Text = "Official";
            }
        }

        private void B_Advanced_Options_Save_Click( object sender, EventArgs e ) {
            MainScreen owner = ( MainScreen ) Owner;
            // Yes saves and restarts. No returns and leaves the dialog open. Cancel closes it
            // without saving.
            DialogResult dialogResult = MessageBox.Show( "Changing Advanced Options requires a restart of VelroVel. Save changes and Restart?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation );
            if ( dialogResult == DialogResult.Yes ) {
                Options.FightTimeout = Convert.ToInt32( DD_Fight_Timeout.Text );
                Options.FightMinimumDamage = Convert.ToInt32( DD_Fight_Minimum_Damage.Text );
                Options.AddSpellsBeforeFightStart = Convert.ToInt32( DD_Spell_Reverse_Timeout.Text );
                // Only the load step sets this box's Enabled state, so the stored flag is written
                // back as it was read.
                Options.EnableFightStartMode = DD_Fight_Start_Mode.Enabled;
                Options.FightStartMode = DD_Fight_Start_Mode.Text;
                Options.DontCountKillshotDamage = CB_Dont_Count_Killshot_Damage.Checked;
                Options.IgnorePulling = CB_Ignore_Pulls.Checked;
                Options.PullTimeout = Convert.ToInt32( DD_Pull_Timeout.Text );
                Options.PullDamageCutoff = Convert.ToInt32( DD_Pull_Damage_Cutoff.Text );
                Options.DontShowErrors = CB_Dont_Show_Errors.Checked;
                Options.DontReportErrors = CB_Dont_Report_Errors.Checked;

                if ( DD_Logfile_Type.Text == "Custom" ) {
                    Options.CustomServer = true;
                } else {
                    Options.CustomServer = false;
                }

                // Saving must come before Application.Restart, which ends this process.
                owner.SaveSettings( MainScreen.SettingsFileName );

                Application.Restart( );
            } else if ( dialogResult == DialogResult.No ) {
                return;
            } else if ( dialogResult == DialogResult.Cancel ) {
                this.Close( );
            }
        }

        /// <summary>
        /// The pull timeout and cutoff boxes start disabled in the designer. They stay editable
        /// only while this box is checked.
        /// </summary>
        private void CB_Ignore_Pulls_CheckedChanged( object sender, EventArgs e ) {
            if ( CB_Ignore_Pulls.Checked ) {
                DD_Pull_Timeout.Enabled = true;
                DD_Pull_Damage_Cutoff.Enabled = true;
            } else {
                DD_Pull_Timeout.Enabled = false;
                DD_Pull_Damage_Cutoff.Enabled = false;
            }

        }

    }
}
