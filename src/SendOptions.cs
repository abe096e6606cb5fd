/*
 * Lets the user edit the send-to-EQ settings kept in the static Options class. On load each
 * setting is copied into its control, and Save copies every control back, converting drop-down
 * text to numbers. Save then resets the owner's delay-send timer, has the owner write the settings
 * file and closes the form.
 */
using System;
using System.Windows.Forms;

namespace VelroVel
{
    public partial class SendOptions : Form
    {
        private MainScreen MainScreen;

        public SendOptions(MainScreen MainScreen)
        {
            InitializeComponent();
            this.MainScreen = MainScreen;
        }

        public SendOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The SDPS and DPS boxes are set before the description box, so their CheckedChanged
        /// handlers, which can disable and clear it, run before its stored value is assigned.
        /// </summary>
        private void SendOptions_Load(object sender, EventArgs e)
        {
            TB_Default_Output_Channel.Text = Options.DefaultOutputChannel;
            TB_Default_Separator.Text = Options.DefaultSeparator;

            // Setting Text on a DropDownList combo selects the item with the same text, so a
            // stored 10 selects the "10" entry.
            DD_Show_Top_Players.Text = Options.ShowTopPlayers.ToString();
            CB_Show_DMG.Checked = Options.ShowTotalDamage;
            CB_Show_SDPS.Checked = Options.ShowSDPS;
            CB_Show_DPS.Checked = Options.ShowDPS;
            CB_Show_SDPS_DPS_Desc.Checked = Options.ShowSDPSDPSDesc;
            CB_Show_Opponent.Checked = Options.ShowOpponent;
            CB_Show_Percentage.Checked = Options.ShowPercentage;
            CB_Show_Specials.Checked = Options.ShowSpecials;

            CB_Auto_Send.Checked = Options.AutoClipboard;
            DD_Auto_Send_Size.Text = Options.AutoClipboardSize.ToString();
            CB_Play_Auto_Send.Checked = Options.ClipboardSound;
            CB_Auto_Send_Split.Checked = Options.AutoSendSplit;
            DD_Auto_Send_Every_Seconds.Text = Options.AutoSendEverySeconds.ToString();
        }

        private void B_Send_Options_Save_Click(object sender, EventArgs e)
        {
            // The form must be shown with a MainScreen as its Owner; any other owner makes the
            // cast throw, and a null owner fails when the timer is set below.
            MainScreen MS = (MainScreen)Owner;

            Options.DefaultOutputChannel = TB_Default_Output_Channel.Text;
            Options.DefaultSeparator = TB_Default_Separator.Text;

            // Convert.ToInt32 throws FormatException if the drop-down has no selected item,
            // because its Text is then empty.
            Options.ShowTopPlayers = Convert.ToInt32(DD_Show_Top_Players.Text);
            Options.ShowTotalDamage = CB_Show_DMG.Checked;
            Options.ShowSDPS = CB_Show_SDPS.Checked;
            Options.ShowDPS = CB_Show_DPS.Checked;
            Options.ShowSDPSDPSDesc = CB_Show_SDPS_DPS_Desc.Checked;
            Options.ShowOpponent = CB_Show_Opponent.Checked;
            Options.ShowPercentage = CB_Show_Percentage.Checked;
            Options.ShowSpecials = CB_Show_Specials.Checked;

            Options.AutoClipboard = CB_Auto_Send.Checked;
            Options.AutoClipboardSize = Convert.ToInt64(DD_Auto_Send_Size.Text);
            Options.ClipboardSound = CB_Play_Auto_Send.Checked;
            Options.AutoSendSplit = CB_Auto_Send_Split.Checked;
            Options.AutoSendEverySeconds = Convert.ToInt32(DD_Auto_Send_Every_Seconds.Text);

            // The timer counts milliseconds, so choosing 6 seconds gives an interval of 6000.
            MS.TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;

            MS.SaveSettings(MainScreen.SettingsFileName);
            this.Close();
        }


        /// <summary>
        /// The description box stays usable while SDPS or DPS is checked; clearing both disables it
        /// and also unchecks it, so Save then stores false.
        /// </summary>
        private void CB_Show_SDPS_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Show_SDPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_SDPS.Checked && CB_Show_DPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_SDPS.Checked && !CB_Show_DPS.Checked)
            {
                CB_Show_SDPS_DPS_Desc.Enabled = false;
                CB_Show_SDPS_DPS_Desc.Checked = false;
            }
        }

        /// <summary>
        /// Same rule as the SDPS handler, so it holds whichever box changes.
        /// </summary>
        private void CB_Show_DPS_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Show_DPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_DPS.Checked && CB_Show_SDPS.Checked)
                CB_Show_SDPS_DPS_Desc.Enabled = true;
            else if (!CB_Show_DPS.Checked && !CB_Show_SDPS.Checked)
            {
                CB_Show_SDPS_DPS_Desc.Enabled = false;
                CB_Show_SDPS_DPS_Desc.Checked = false;
            }
        }

        /// <summary>
        /// The damage threshold drop-down can be changed only while auto send is checked.
        /// </summary>
        private void CB_Auto_Send_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Auto_Send.Checked)
                DD_Auto_Send_Size.Enabled = true;
            else
                DD_Auto_Send_Size.Enabled = false;
        }

        private void CB_Auto_Send_Split_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_Auto_Send_Split.Checked)
                DD_Auto_Send_Every_Seconds.Enabled = true;
            else
                DD_Auto_Send_Every_Seconds.Enabled = false;
        }
    }
}
