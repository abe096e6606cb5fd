using System;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Moves and sizes one overlay: it is tinted while the dialog is open, and its place and size
    /// are stored back into Options and saved when the dialog closes.
    /// </summary>
    public partial class LocationAdjust : Form
    {
        private string OverlayName;
        private TextOutput Overlay;
        private bool Loading;

        /// <summary>
        /// Name is the overlay's Options prefix: LiveDPS1, LiveDPS2, CompletedDPS or LiveTanking.
        /// </summary>
        public LocationAdjust(string Name)
        {
            InitializeComponent();
            OverlayName = Name;
            Overlay = MainScreen.Overlay(Name);
            Text = "Move " + Name;
        }

        private void LocationAdjust_Load(object sender, EventArgs e)
        {
            Loading = true;
            NUD_X.Value = (int)MainScreen.OverlayField(OverlayName, "X").GetValue(null);
            NUD_Y.Value = (int)MainScreen.OverlayField(OverlayName, "Y").GetValue(null);
            NUD_W.Value = (int)MainScreen.OverlayField(OverlayName, "W").GetValue(null);
            NUD_H.Value = (int)MainScreen.OverlayField(OverlayName, "H").GetValue(null);
            Loading = false;
            MainScreen.PlaceOverlay(OverlayName);
            Overlay.StartAdjustments();
            Overlay.Show();
        }

        private void NUD_ValueChanged(object sender, EventArgs e)
        {
            if (!Loading)
                Overlay.SetViewSize((int)NUD_X.Value, (int)NUD_Y.Value, (int)NUD_W.Value, (int)NUD_H.Value);
        }

        private void B_Location_Save_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LocationAdjust_FormClosed(object sender, FormClosedEventArgs e)
        {
            Overlay.EndAdjustments();
            MainScreen.OverlayField(OverlayName, "X").SetValue(null, (int)NUD_X.Value);
            MainScreen.OverlayField(OverlayName, "Y").SetValue(null, (int)NUD_Y.Value);
            MainScreen.OverlayField(OverlayName, "W").SetValue(null, (int)NUD_W.Value);
            MainScreen.OverlayField(OverlayName, "H").SetValue(null, (int)NUD_H.Value);
            if (Owner is MainScreen Main)
                Main.SaveSettings(MainScreen.SettingsFileName);
        }
    }
}
