/*
 * Drives the live DPS, live tanking and completed-fight overlays from a monitored dragon fight,
 * and checks the names and text each one is given. It then checks that an overlay moved with
 * LocationAdjust keeps its position once saved. The live overlays become visible when monitoring
 * starts and are hidden again by Stop Monitoring. The completed overlay is drawn after the monitor
 * tick reads the kill line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    /// <summary>
    /// What each overlay is fed for a known fight, and moving an overlay.
    /// </summary>
    public class OverlayTests : TestBase
    {
        /// <summary>
        /// All lines share 20:00:00 except after the "+1" steps, so the dragon's hits span 20:00:00
        /// to 20:00:02. Necky is a second necromancer, and the "My leader" line ties Gobaner to
        /// Velro.
        /// </summary>
        private static readonly string[] Dragon = {
            "[110 Grave Lord (Necromancer)] Velro (Dark Elf) <Test>",
            "[110 Grave Lord (Necromancer)] Necky (Dark Elf) <Test>",
            "Gobaner says, 'My leader is Velro.'",
            "You hit a dragon for 150000 points of fire damage by Pyre.",
            "Tanko slashes a dragon for 90000 points of damage.",
            "Necky hit a dragon for 1000 points of fire damage by Pyre.",
            "Gobaner bites a dragon for 20000 points of damage.",
            "+1 A dragon bites YOU for 12000 points of damage.",
            "A dragon tries to bite YOU, but YOU dodge!",
            "A dragon hits Tanko for 30000 points of damage. (Rampage)",
            "+1 You hit a dragon for 150000 points of fire damage by Pyre.",
        };

        [Fact]
        public void LiveOverlaysAreFedTheRunningFight()
        {
            // Totals from 100000 up are shown in thousands with one decimal, as "411.0k" below
            // shows, while 90000 stays a plain number.
            Options.RoundToThousandsAfter = 100000;
            using (MainScreen Screen = new MainScreen())
            {
                Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt", Dragon), EventArgs.Empty, "Monitor");
                Fight Live = Screen.Parser.LatestFight();
                Assert.True(Options.LiveDPS1.Visible && Options.LiveDPS2.Visible && Options.CompletedDPS.Visible && Options.LiveTankingOverlay.Visible);

                List<QuickDPS> Players = Screen.LivePlayers(Live, out List<string> Names);
                Assert.Equal(new[] { "Velro + pets", "Tanko", "Necky" }, Names.ToArray());
                // Velro + pets is 150000 twice plus Gobaner's 20000.
                Assert.Equal(new long[] { 320000, 90000, 1000 }, Players.Select(Q => Q.DamageDealt).ToArray());
                Options.LiveDPSCombinePets = false;
                Screen.LivePlayers(Live, out Names);
                Assert.Equal(new[] { "Velro", "Tanko", "Gobaner", "Necky" }, Names.ToArray());
                Options.LiveDPSCombinePets = true;

                // The total, 411000 over the three seconds, is 137.0k. The player figures match
                // each row's own span of hits: Velro + pets gives 320000 / 3 = 106.7k, while
                // Tanko's and Necky's single hits give 90000 and 1000.
                Assert.Equal(new[] { "a dragon", "411.0k", "137.0k", "320.0k", "106.7k", "Velro + pets", "320.0k", "106.7k", "Tanko", "90000", "90000",
                    "Necky", "1000", "1000", "", "", "" }, Screen.LiveValues(Live).ToArray());
                // Only the dragon's bite on the player reaches these figures; the rampage hit on
                // Tanko does not.
                Assert.Equal(new[] { "Velro tanking a dragon", "12000", "6000", "12000", "12000", "12000", "50%", "Tanking", "Tanko" }, Screen.TankingValues(Live).ToArray());

                // The pet's kill shot turns its owner's combined row (row 1, under the header) red.
                Options.MinDamageCompletedDPS = 1000;
                // Stamp restarts at 20:00:00 on each call, so the "+2" puts the kill at 20:00:02,
                // the second of the last hit.
                File.AppendAllLines(Options.Fileloaded, Stamp("+2 A dragon has been slain by Gobaner!"));
                Call(Screen, "TMR_Monitor_Tick", null, EventArgs.Empty);
                System.Drawing.Bitmap Image = Get<System.Drawing.Bitmap>(Options.CompletedDPS, "OutputImage");
                // The area searched is x 41 to 170 and y 38 to 52 of the rendered image.
                Assert.Contains(Enumerable.Range(41, 130).SelectMany(X => Enumerable.Range(38, 15).Select(Y => Image.GetPixel(X, Y))),
                    C => C.R == 255 && C.G == 64 && C.B == 64);
                // CompletedRows returns columns, each headed by its label, with the ranks in
                // column 5.
                List<List<string>> Completed = Screen.CompletedRows(Screen.Fights[0]);
                Assert.Equal(new[] { "Name", "Velro + pets", "Tanko", "Necky" }, Completed[0].ToArray());
                Assert.Equal(new[] { "Damage", "320000", "90000", "1000" }, Completed[1].ToArray());
                Assert.Equal(new[] { "#", "1", "2", "3" }, Completed[5].ToArray());

                Get<ToolStripMenuItem>(Screen, "MI_Stop_Monitoring").PerformClick();
                Assert.False(Options.LiveDPS1.Visible);
            }
        }

        [Fact]
        public void LiveBarsOrderDamageBeyondTheIntRange()
        {
            using (MainScreen Screen = new MainScreen())
            {
                // 3000000000 is above int.MaxValue (2147483647), so ordering must use the full
                // long value to keep Velro ahead of Tanko's 1 point.
                Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt", "Tanko slashes a dragon for 1 point of damage.",
                    "You hit a dragon for 3000000000 points of fire damage by Pyre."), EventArgs.Empty, "Monitor");
                Screen.LivePlayers(Screen.Parser.LatestFight(), out List<string> Names);
                Assert.Equal(new[] { "Velro", "Tanko" }, Names.ToArray());
            }
        }

        [Fact]
        public void AMovedOverlayKeepsItsPlaceAfterARestart()
        {
            using (MainScreen Screen = new MainScreen())
            {
                // LocationAdjust moves the live tanking overlay as soon as its numeric boxes
                // change, before anything is saved.
                LocationAdjust Adjust = new LocationAdjust("LiveTanking");
                Adjust.Show(Screen);
                Assert.True(Options.LiveTankingOverlay.Visible);
                Get<NumericUpDown>(Adjust, "NUD_X").Value = 123;
                Get<NumericUpDown>(Adjust, "NUD_H").Value = 150;
                // Only X and height were changed; Y 475 and width 400 are the values already in
                // place.
                Assert.Equal(new System.Drawing.Rectangle(123, 475, 400, 150), Options.LiveTankingOverlay.Bounds);
                // Saving writes to this test's own settings file, which TestBase sets up.
                Get<Button>(Adjust, "B_Location_Save").PerformClick();
            }
            // Zeroing the options before the next MainScreen proves that the values come back from
            // the file.
            Options.LiveTanking_X = 0;
            Options.LiveTanking_H = 0;
            using (new MainScreen())
                Assert.Equal((123, 150), (Options.LiveTanking_X, Options.LiveTanking_H));
        }
    }
}
