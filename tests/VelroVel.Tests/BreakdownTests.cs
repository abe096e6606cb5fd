/*
 * Loads one short fight log into a shown MainScreen and selects its first fight. It then picks
 * rows in the breakdown lists and checks the tables, list cells and series the screen fills in
 * response. Every fact but the last works on the screen the constructor builds; the crit-size fact
 * opens a second log and shows its fight by hand. Reading each +N prefix as N seconds added to the
 * stamp, the picked attacker's hits land at seconds 0, 2, 3 and 9, and the two heals at seconds 2
 * and 9, which is what the time-indexed series check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VelroVel;
using Xunit;

namespace VelroVel.Tests
{
    /// <summary>
    /// The breakdown views of the selected fight, filled as the screen fills them.
    /// </summary>
    public class BreakdownTests : TestBase
    {
        private readonly MainScreen Screen;

        public BreakdownTests()
        {
            Screen = new MainScreen();
            // The +1 and +6 prefixes spread the events over ten seconds; the Pyre hits and both
            // Plague ticks belong to the picked attacker, while the warrior's 800 slash and the
            // orc's attacks feed the other views.
            Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_test.txt",
                "[110 Warlord (Warrior)] Tanko (Barbarian) <Test>",
                "You hit an orc for 1200 points of fire damage by Pyre.",
                "Tanko slashes an orc for 800 points of damage.",
                "+1 An orc bites Tanko for 300 points of damage.",
                "An orc tries to bite Tanko, but Tanko parries!",
                "An orc hits Tanko for 250 points of damage.",
                "+1 You hit an orc for 1500 points of fire damage by Pyre. (Critical)",
                "Healy healed Tanko for 250 (1000) hit points by Light of Life.",
                "Healy begins to cast a spell. <Light of Life>",
                "+1 An orc has taken 400 damage from your Plague.",
                "+6 An orc has taken 410 damage from your Plague.",
                "Healy healed Tanko over time for 100 (400) hit points by Elixir.",
                "An orc has been slain by Tanko!"), EventArgs.Empty, "Open");
            // Shown before any selection, so the list views have window handles and setting
            // Selected raises the screen's selection handlers.
            Screen.Show();
            Get<ListView>(Screen, "LV_Fights").Items[0].Selected = true;
        }

        private T Shown<T>(string Name) where T : Control => Shown<T>(Screen, Name);

        private void Pick(string List, string Name)
        {
            // Single throws when no item, or more than one, carries that text, so a missing or
            // duplicated row fails the test here.
            Shown<ListView>(List).Items.Cast<ListViewItem>().Single(I => I.Text == Name).Selected = true;
        }

        private string[] Cells(string List, int Row)
        {
            // Returns every subitem text of the row, the first being the item's own text.
            return Shown<ListView>(List).Items[Row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(S => S.Text).ToArray();
        }

        private static object[] Row(DataTable Table, int Index) => Table.Rows[Index].ItemArray;

        [Fact]
        public void DamageViewsFollowThePickedAttacker()
        {
            Pick("LV_Damage_Players", "Velro");
            // 3510 = the 1200 + 1500 direct Pyre hits (2700) plus the 400 + 410 Plague ticks
            // (810).
            Assert.Equal(new[] { "Damage", "3510", "2700", "810" }, Cells("LV_Type_Details", 0));
            Assert.Equal(new object[] { "Pyre", "Fire", 2700L }, Row(Screen.DT_Breakdown_DD, 1).Take(3).ToArray());
            Assert.Equal(1, Screen.DT_Breakdown_DD.Rows[0][7]);
            Assert.Equal(new[] { "Velro", "810" }, Cells("LV_All_DoTs", 1).Take(2).ToArray());
            Assert.Equal(new[] { "Plague", "810" }, Cells("LV_DoTs", 1).Take(2).ToArray());

            DataGridView DD = Shown<DataGridView>("DGV_Breakdown_DD");
            DD.CurrentCell = DD.Rows[1].Cells[0];
            // Moving the grid's current cell to the Pyre row fills the per-hit details; row 1 is
            // the second hit: 1500 on its own, 2700 with the first, and true, matching its
            // (Critical) tag.
            Assert.Equal(new object[] { 2, "Pyre", 1500L, 2700L, true }, Row(Screen.DT_Breakdown_DD_Details, 1).Take(5).ToArray());

            Shown<ListView>("LV_DoTs").Items[1].Selected = true;
            // Each Plague tick gets its own row: 400, then 410.
            Assert.Equal(new[] { "1", "400" }, Cells("LV_DoT_Hit_Counts", 0).Take(2).ToArray());
            Assert.Equal(new[] { "2", "410" }, Cells("LV_DoT_Hit_Counts", 1).Take(2).ToArray());
        }

        [Fact]
        public void DamageAnalysisSplitsOrRunsByInterval()
        {
            Pick("LV_Damage_Players", "Velro");
            Get<ComboBox>(Screen, "DD_Analysis_Interval").Text = "5";
            // With 5-second slices, seconds 0 to 4 hold 1200 + 1500 + 400 = 3100 and seconds 5 to
            // 9 hold the 410 tick.
            Assert.Equal(new[] { "Velro", "3100", "410" }, Cells("LV_Damage_Analysis", 0));
            Get<ComboBox>(Screen, "DD_Analysis_Format").Text = "Running";
            // Running format adds each slice to those before it: 3100, then 3100 + 410 = 3510.
            Assert.Equal(new[] { "Velro", "3100", "3510" }, Cells("LV_Damage_Analysis", 0));
            Get<ComboBox>(Screen, "DD_Analysis_Interval").Text = "1";
            // At 1-second slices the row has the name and ten cells for seconds 0 to 9; skipping
            // nine leaves seconds 8 and 9, the running total before and after the last tick.
            Assert.Equal(new[] { "3100", "3510" }, Cells("LV_Damage_Analysis", 0).Skip(9).ToArray());
        }

        [Fact]
        public void GraphsAndHitSpreadTakeTheFightSeries()
        {
            Pick("LV_Damage_Players", "Velro");
            List<List<long>> Graph = Get<List<List<long>>>(Screen, "DamageGraph");
            // One series indexed by second: 1200 at 0, 1500 at 2, 400 at 3, 410 at 9, and zero
            // elsewhere.
            Assert.Equal(new long[] { 1200, 0, 1500, 400, 0, 0, 0, 0, 0, 410 }, Graph.Single().ToArray());
            // Value and count pairs in ascending value order, one pair for each distinct hit size.
            Assert.Equal(new long[] { 400, 1, 410, 1, 1200, 1, 1500, 1 }, Get<List<long>>(Screen, "HitSpread").ToArray());

            Get<ComboBox>(Screen, "DD_Hit_Attack_Type").SelectedItem = AttackType.DirDmg;
            Get<ComboBox>(Screen, "DD_Hit_Crit_Type").SelectedItem = CriticalType.Critical;
            // Filtering to direct damage that crit leaves only the 1500 Pyre hit.
            Assert.Equal(new long[] { 1500, 1 }, Get<List<long>>(Screen, "HitSpread").ToArray());
        }

        [Fact]
        public void HealingViewsFollowThePickedHealerAndHealee()
        {
            Pick("LV_Healers", "Healy");
            // Totals for the healee: 250 + 100 actual, 1000 + 400 full, 1400 - 350 = 1050 over,
            // from two heals.
            Assert.Equal(new object[] { "Tanko", 350L, 1400L, 1050L, 2 }, Row(Screen.DT_Breakdown_Healer_Healees, 1).Take(5).ToArray());
            Assert.Equal(3, Screen.DT_Breakdown_Healer_Spells.Rows.Count);

            Pick("LV_Healees", "Tanko");
            Assert.Equal(new object[] { "Healy", 350L }, Row(Screen.DT_Breakdown_Healee_Healers, 1).Take(2).ToArray());
            Assert.Equal("Elixir", Screen.DT_Breakdown_Healee_Spells.Rows.Cast<DataRow>().Single(R => (long)R[1] == 100)[0]);
            Assert.Equal(new[] { "2", "Healy", "250" }, Cells("LV_Heal_Over_Time", 0));
            // The 250 heal and the 100 heal over time sit seven slots apart, as their stamps at
            // seconds 2 and 9 are.
            Assert.Equal(new[] { 0, 0, 0, 250, 0, 0, 0, 0, 0, 0, 100 }, Get<List<int>>(Screen, "HealGraph").ToArray());
        }

        [Fact]
        public void TankingViewsFollowThePickedTank()
        {
            Pick("LV_Tanks", "Tanko");
            // 300 bite + 250 hit = 550 over three attempts, the parried one included, and 550 / 2
            // landed hits = 275.
            Assert.Equal(new object[] { "Total", 550L, 275L, 3 }, Row(Screen.DT_Breakdown_Tanking, 0).Take(4).ToArray());
            Assert.Equal("1/3", Screen.DT_Breakdown_Tanking.Rows[0][10]);
            Assert.Equal(new[] { "Total Melee", "Bite", "Hit" }, Get<ListView>(Screen, "LV_Tanking_Attack_Types").Items.Cast<ListViewItem>().Select(I => I.Text).ToArray());
            Shown<ListView>("LV_Tanking_Attack_Types").Items[1].Selected = true;
            Assert.Contains(Get<ListView>(Screen, "LV_Tanking_Hit_Counts").Items.Cast<ListViewItem>(), I => I.Text == "300" && I.SubItems[1].Text == "1");
            // All 550 tanked damage falls in one slot because both landed attacks share one stamp.
            Assert.Equal(new[] { 0, 0, 550, 0 }, Get<List<int>>(Screen, "TankGraph").Take(4).ToArray());
            Assert.Equal(new long[] { 250, 1, 300, 1 }, Get<List<long>>(Screen, "TankSpread").ToArray());
        }

        [Fact]
        public void SpellViewsShowCastersByName()
        {
            ListView Casters = Shown<ListView>("LV_Spells_Caster_Overview");
            Assert.Equal(new[] { "Healy", "Unknown Class", "1" }, Cells("LV_Spells_Caster_Overview", 0).Take(3).ToArray());
            Casters.Items[0].Selected = true;
            Assert.Equal(new[] { "Healy", "1" }, Cells("LV_Caster_Spells", 0));
            // A caster's spells follow the caster's row, each with an indented prefix.
            Assert.Equal("   --- Light of Life", Cells("LV_Caster_Spells", 1)[0]);
            Assert.Equal("Healy", Get<ListView>(Screen, "LV_Caster_By_Time").Columns[1].Text);
        }

        [Fact]
        public void DamageModsCompareCritSizeWithTheHit()
        {
            // Opening a second log replaces the fights, so the tab pages and the fight are shown
            // by hand rather than through a list selection.
            Screen.Last_Loaded_Click(WriteLog("eqlog_Velro_mods.txt", "Tanko scores a critical hit! (1000)", "Tanko slashes an orc for 1250 points of damage."), EventArgs.Empty, "Open");
            Screen.ShowTabPages(true, 1);
            Screen.ShowFight(Screen.Fights[0]);
            // The crit note gives 1000 and the next slash lands for 1250: (1250 - 1000) / 1000 =
            // +25%.
            Assert.Equal(new[] { "Slash", "1000", "1250", "+25%" }, Cells("LV_DamageMods", 0));
        }
    }
}
