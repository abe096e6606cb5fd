/*
 * Collects the parsed damage, spell, heal, flurry and strike-through entries of one encounter and
 * turns them into the list rows, DataTable rows, graph series and text exports that MainScreen
 * shows. AddDamage, AddSpell and AddHeal are the entry points. Each stores an entry in a master
 * collection and in per-number lists keyed by attacker, target, caster, healer or healee, with key
 * 0 holding the aggregate. AddDamage also moves the Start/End window and feeds the QuickDPS
 * tallies. SetOwners and AddOwner link pets to owners in three parallel lists and merge their
 * QuickDPS into CombinedQDPS. The Breakdown, Overview, Graph, Caster and Export methods rescan
 * this state on each call; a few sort a stored list in place, and MainScreen and OpponentQDPS must
 * be set before any damage is added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace VelroVel {
    /// <summary>
    /// Players, pets and NPCs are identified by int numbers throughout. Names and classes are
    /// looked up through MainScreen (GetName, GetNumber, GetClass, Num2Class) only when rows are
    /// built. Every Time or CastTime value is a whole second, the same unit as Start, End and
    /// Duration, so a span of N seconds is End - Start + 1.
    /// </summary>
    public class Fight {
        #region Class Variables
        #region Main List Objects

        /// <summary>
        /// Every damage entry accepted by AddDamage, in both directions. Being a HashSet, an entry
        /// equal to one already present under Damage's own equality is not stored twice. Most
        /// reporting methods rescan this whole set, filtering by Attacker, Opponent and type.
        /// </summary>
        public HashSet<Damage> MasterDamageList = new HashSet<Damage>();
        public List<Damage> OpponentDamageList = new List<Damage>();
        /// <summary>
        /// Keyed by attacker number. AddDamage puts each entry that is neither from the fight's
        /// Opponent nor from attacker 1 both under key 0 and under its attacker, creating a new
        /// list on that attacker's first entry. Breakdown methods index this directly, so an
        /// attacker with no entries makes them throw KeyNotFoundException.
        /// </summary>
        public Dictionary<int, List<Damage>> IndividualDamageList = new Dictionary<int, List<Damage>>() { { 0, new List<Damage>() } };
        /// <summary>
        /// Keyed by the damaged target's number. Entries from the Opponent or from attacker 1 go
        /// here under key 0 and under the target. Breakdown_Tanking and TankingAttackTypes read it,
        /// and SetOwners and AddOwner treat a key here as proof that a pet took part.
        /// </summary>
        public Dictionary<int, List<Damage>> IndividualDefenseList = new Dictionary<int, List<Damage>>() { { 0, new List<Damage>() } };

        public HashSet<Spell> MasterSpellList = new HashSet<Spell>();
        /// <summary>
        /// Keyed by caster. Unlike the damage and heal dictionaries it has no key 0 entry.
        /// GetPlayerSpells hands out the stored list itself, and CasterSpells sorts these lists in
        /// place.
        /// </summary>
        public Dictionary<int, List<Spell>> IndividualSpellList = new Dictionary<int, List<Spell>>();

        public HashSet<Heal> MasterHealList = new HashSet<Heal>();
        /// <summary>
        /// Keyed by healer. Key 0 gets every heal whose healer is not the fight's Opponent.
        /// Overview_Healing relies on key 0 to produce the Total row and the totals used for every
        /// share column.
        /// </summary>
        public Dictionary<int, List<Heal>> IndividualHealerList = new Dictionary<int, List<Heal>>() { { 0, new List<Heal>() } };
        /// <summary>
        /// Keyed by healee. Key 0 gets every heal whose healee is not the fight's Opponent.
        /// </summary>
        public Dictionary<int, List<Heal>> IndividualHealeeList = new Dictionary<int, List<Heal>>() { { 0, new List<Heal>() } };

        /// <summary>
        /// One QuickDPS per number, created lazily the first time that number deals or takes a
        /// positive hit. Missing numbers make TypeDetailsNew throw, and TypeDetailsOld falls back
        /// to a zero time window.
        /// </summary>
        public Dictionary<int, QuickDPS> IndividualQDPS = new Dictionary<int, QuickDPS>();
        /// <summary>
        /// QuickDPS keyed by combined number. A pet and its owner share one entry once SetOwners or
        /// AddOwner links them. Before that, the entry of an unlinked player is keyed by the
        /// player's own number, because GetCombinedNumber returns the number unchanged.
        /// </summary>
        public Dictionary<int, QuickDPS> CombinedQDPS = new Dictionary<int, QuickDPS>();

        /// <summary>
        /// Outer key is the attacker, with 0 meaning all attackers. Inner key is the attack type,
        /// plus AttackType.Total for everything. Each FightStuff counts the entries routed to it by
        /// CalculatePlayerStats. Key 0 with its Total entry exists from construction, so
        /// CalculateTotalPlayerStats can index it without a check.
        /// </summary>
        public Dictionary<int, Dictionary<AttackType, FightStuff>> PlayerStats = new Dictionary<int, Dictionary<AttackType, FightStuff>>() { { 0, new Dictionary<AttackType, FightStuff>() { { AttackType.Total, new FightStuff() } } } };

        /// <summary>
        /// Supplies the DataTables, grids, lookup tables and player identity used by the row
        /// builders. AddDamage also reads it (PlayerNumber, TrackedPlayerNumbers), so it must be
        /// assigned before entries are added.
        /// </summary>
        public MainScreen MainScreen;
        /// <summary>
        /// Starts at 1 for a plain fight. Each CombineFights call increments it on the fight
        /// receiving the copied entries.
        /// </summary>
        public int CombinedFightCount = 1;

        /// <summary>
        /// Numbers of tracked players seen in this fight, through their own damage or by healing a
        /// player already listed.
        /// </summary>
        public HashSet<int> Participants = new HashSet<int>();
        /// <summary>
        /// Running tallies for the fight's Opponent. AddDamage calls it without a null check and
        /// Overview_Damage divides by its totals, so it must be set before the first AddDamage
        /// call.
        /// </summary>
        public QuickDPS OpponentQDPS;

        /// <summary>
        /// Stored as added. TypeDetailsOld counts them per attacker, ExportTankDetails lists them
        /// per target, and CombineFights copies them unchanged.
        /// </summary>
        List<Flurry> FlurryList = new List<Flurry>();
        List<StrikeThrough> StrikeThroughList = new List<StrikeThrough>();

        /// <summary>
        /// PetList, OwnerList and CombinedNameList are parallel: the same index holds a pet, its
        /// owner and the combined number both are reported under. Only SetOwners and AddOwner
        /// append, always to all three together, which keeps the indexes aligned for the IndexOf
        /// lookups elsewhere.
        /// </summary>
        List<int> PetList = new List<int>();
        List<int> OwnerList = new List<int>();
        List<int> CombinedNameList = new List<int>();

        public int Count { get; set; }
        #endregion
        #region Non List Objects
        /// <summary>
        /// Start and End are the first and last second of the fight window kept by SetFightTime.
        /// Duration is End - Start + 1. SpellStart is the earlier second from which spells still
        /// count. PlayerHits counts positive hits dealt by non-opponent attackers. TotalPCDPS is
        /// the damage the opponent took per second of Duration.
        /// </summary>
        public long PlayerHits = 0, FightNumber, TotalPCDPS = 0, SpellStart = 0, Start = 0, End = 0, Duration = 0;
        /// <summary>
        /// Opponent is the number of the NPC this fight is about, and most filters compare entries
        /// with it. SlainBy starts at -100 and is only read here by Overview_Damage, which maps it
        /// to a combined number when pets are combined.
        /// </summary>
        public int Opponent, SlainBy = -100;
        public string Zone = "", OpponentName;
        public PartyType Party = PartyType.Solo;
        /// <summary>
        /// The last second that was passed to SetFightTime. AddDamage compares against it so that
        /// only the first entry of each new second updates the window.
        /// </summary>
        long LastTimeIndex = 0;
        #endregion
        #endregion
        #region Parse Details
        #region Typed Details
        #region Old Code
        /// <summary>
        /// Builds a statistics table for one attacker, or with AttackerNumber 0 for every entry
        /// landed on the Opponent. Column 0 holds the label, column 1 is "Total", and the rest are
        /// attack types in descending damage order. Each statistic row rescans MasterDamageList
        /// once per column. Rows are first built into ReturnList at fixed indexes, which later rows
        /// and the final reorder refer to by number, then copied into OutputList in display order.
        /// </summary>
        public List<ListViewItem> TypeDetailsOld(int AttackerNumber) {
            ListViewItem LVI;
            List<ListViewItem> ReturnList = new List<ListViewItem>(), OutputList = new List<ListViewItem>();
            List<AttackType> AtkTypes = new List<AttackType>(), AtkTypesSorted = new List<AttackType>();
            List<long> Totals = new List<long>();
            List<AttemptCount> AttackAttemptCounts = new List<AttemptCount>();
            long Total = 0, FTT = 0, DTT = 0, PrimarySortNumber = 0;
            int Count = 0;
            float P = 0;

            // FTT and DTT bound the time window used by the per-second rates. Attacker 0 uses the
            // fight's Start and End. A listed attacker uses its own QuickDPS window. An attacker
            // without a QuickDPS entry leaves both at 0, so the rate rows divide by a one-second
            // span.
            if (AttackerNumber == 0) {
                FTT = Start;
                DTT = End;
            }
            else if (IndividualQDPS.ContainsKey(AttackerNumber)) {
                QuickDPS QDPS = IndividualQDPS[AttackerNumber];
                FTT = QDPS.Start;
                DTT = QDPS.End;
            }

            // Collects each attack type once, in the order first seen. For attacker 0 the filter
            // is the target being the Opponent, so damage from every attacker counts.
            foreach (Damage CurrentDamage in MasterDamageList)
                if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent) {
                    if (!AtkTypes.Contains(CurrentDamage.AType))
                        AtkTypes.Add(CurrentDamage.AType);
                }
                else if (CurrentDamage.Attacker == AttackerNumber)
                    if (!AtkTypes.Contains(CurrentDamage.AType))
                        AtkTypes.Add(CurrentDamage.AType);

            // Totals runs parallel to AtkTypes: Totals[i] is the summed damage of AtkTypes[i].
            foreach (AttackType AT in AtkTypes)
                Totals.Add(0);

            foreach (Damage CurrentDamage in MasterDamageList)
                if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent)
                    Totals[AtkTypes.IndexOf(CurrentDamage.AType)] += CurrentDamage.Value;
                else if (CurrentDamage.Attacker == AttackerNumber)
                    Totals[AtkTypes.IndexOf(CurrentDamage.AType)] += CurrentDamage.Value;

            // Selection sort by damage, largest first. Each pass finds the biggest remaining
            // total, moves its type to AtkTypesSorted, and removes both. For totals 500, 1200 and
            // 800 the order becomes 1200, 800, 500. On ties, IndexOf and Remove both act on the
            // first equal total, so tied types keep their discovery order.
            while (Totals.Count > 0) {
                PrimarySortNumber = 0;
                foreach (long FTTotal in Totals)
                    if (PrimarySortNumber == 0 || PrimarySortNumber < FTTotal)
                        PrimarySortNumber = FTTotal;

                AtkTypesSorted.Add(AtkTypes[Totals.IndexOf(PrimarySortNumber)]);
                AtkTypes.Remove(AtkTypes[Totals.IndexOf(PrimarySortNumber)]);
                Totals.Remove(PrimarySortNumber);
            }

            // The header row. Its subitem texts are reused as the column key by every later row: a
            // column matches entries whose AType.ToString() equals the header text, and the
            // "Total" header matches every entry.
            LVI = new ListViewItem("Statistic", 0);
            LVI.SubItems.Add("Total");
            foreach (AttackType AT in AtkTypesSorted)
                LVI.SubItems.Add(AT.ToString());
            ReturnList.Add(LVI);

            // ReturnList[1] holds summed damage per column. The percentage and average rows below
            // divide by it.
            LVI = new ListViewItem("Damage", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total"))
                        Total += CurrentDamage.Value;
                    else if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total"))
                        Total += CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[2], [3] and [4] split damage by CriticalType Normal, Critical and
            // Crippling. Other critical types count only in the Damage row.
            LVI = new ListViewItem("Normal damage", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal)
                        Total += CurrentDamage.Value;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal)
                    Total += CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Critical damage", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical)
                        Total += CurrentDamage.Value;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical)
                    Total += CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Crippling damage", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling)
                        Total += CurrentDamage.Value;
                    else if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling)
                    Total += CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[5] to [8] are percentages rounded to one decimal: (int)(0.5 + 1000 * part
            // / whole), then / 10. For example 1 of 3 gives 333.3 + 0.5 = 333, so "33.3%". This
            // row divides each column by the Total damage column, so the Total column always reads
            // 100%.
            LVI = new ListViewItem("% dmg by type", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[1].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[1].SubItems[1].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else
                    LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            // Share of that column's own damage landed as normal hits. Rows [7] and [8] repeat
            // this for critical and crippling damage.
            LVI = new ListViewItem("% dmg as normal", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[2].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[1].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("% dmg as critical", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[3].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[1].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("% dmg as crippling", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[4].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[1].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            // ReturnList[9] counts entries whose DefenseType is Hit. Hits with a value of 0 still
            // count.
            LVI = new ListViewItem("Total hits", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Hit)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Hit)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[10] and [11] count normal and critical hits among Hit entries.
            LVI = new ListViewItem("Normal hits", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal && CurrentDamage.DType == DefenseType.Hit)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal && CurrentDamage.DType == DefenseType.Hit)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Critical hits", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical && CurrentDamage.DType == DefenseType.Hit)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical && CurrentDamage.DType == DefenseType.Hit)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Lucky hits", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical && CurrentDamage.LType == LuckType.Lucky && CurrentDamage.DType == DefenseType.Hit)
                        Total++;
                    else if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical && CurrentDamage.LType == LuckType.Lucky && CurrentDamage.DType == DefenseType.Hit)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            // This is ReturnList[12]. The average and percentage rows pair it with the crippling
            // damage in ReturnList[4].
            LVI = new ListViewItem("Crippling hits", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling && CurrentDamage.DType == DefenseType.Hit)
                        Total++;
                    else if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling && CurrentDamage.DType == DefenseType.Hit)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[13] to [16] are hit-count percentages rounded as for the damage rows.
            // [13] divides by the Total column of the hit row, and [14] to [16] divide by the same
            // column's hit total.
            LVI = new ListViewItem("% hits by type", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[9].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[9].SubItems[1].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("% hits as normal", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[10].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[9].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("% hits as critical", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[11].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[9].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("% hits as crippling", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[12].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[9].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            // ReturnList[17] to [20] give damage per hit, truncated to a whole number: a column
            // with 1000 damage over 3 hits shows 333. A column with no damage shows "0" without
            // dividing.
            LVI = new ListViewItem("Average hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++)
                if (Convert.ToInt64(ReturnList[1].SubItems[Count0].Text) > 0) {
                    P = (int)((float)Convert.ToInt64(ReturnList[1].SubItems[Count0].Text) / (float)Convert.ToInt64(ReturnList[9].SubItems[Count0].Text));
                    LVI.SubItems.Add(P.ToString());
                }
                else LVI.SubItems.Add("0");
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Average normal hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++)
                if (Convert.ToInt64(ReturnList[2].SubItems[Count0].Text) > 0) {
                    P = (int)((float)Convert.ToInt64(ReturnList[2].SubItems[Count0].Text) / (float)Convert.ToInt64(ReturnList[10].SubItems[Count0].Text));
                    LVI.SubItems.Add(P.ToString());
                }
                else LVI.SubItems.Add("0");
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Average critical hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++)
                if (Convert.ToInt64(ReturnList[3].SubItems[Count0].Text) > 0) {
                    P = (int)((float)Convert.ToInt64(ReturnList[3].SubItems[Count0].Text) / (float)Convert.ToInt64(ReturnList[11].SubItems[Count0].Text));
                    LVI.SubItems.Add(P.ToString());
                }
                else LVI.SubItems.Add("0");
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Average crippling hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++)
                if (Convert.ToInt64(ReturnList[4].SubItems[Count0].Text) > 0) {
                    P = (int)((float)Convert.ToInt64(ReturnList[4].SubItems[Count0].Text) / (float)Convert.ToInt64(ReturnList[12].SubItems[Count0].Text));
                    LVI.SubItems.Add(P.ToString());
                } else LVI.SubItems.Add("0");
            ReturnList.Add(LVI);

            // ReturnList[21] counts every matching entry whatever its DefenseType, so misses and
            // avoided attacks are included.
            LVI = new ListViewItem("Total attempts", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total"))
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total"))
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[22] to [26] count Miss, Dodge, Parry, Block and Riposte entries in that
            // order. The accuracy rows read [21] and [22] by index.
            LVI = new ListViewItem("Missed", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Miss)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Miss)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Dodged", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Dodge)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Dodge)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Parried", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Parry)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Parry)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Blocked", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Block)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Block)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Riposted", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Riposte)
                        Total++;
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.DType == DefenseType.Riposte)
                    Total++;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[27] is hits / (hits + misses), ignoring dodges, parries and the rest. For
            // example 90 hits and 10 misses give 90%.
            LVI = new ListViewItem("% Accuracy (vs Miss)", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[9].SubItems[Count0].Text) / (Convert.ToInt64(ReturnList[9].SubItems[Count0].Text) + Convert.ToInt64(ReturnList[22].SubItems[Count0].Text))));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else
                    LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            // ReturnList[28] is hits over all attempts, so every avoidance type lowers it.
            LVI = new ListViewItem("% Hit (vs Miss + Evade)", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                P = (int)(.5 + (1000f * Convert.ToInt64(ReturnList[9].SubItems[Count0].Text) / Convert.ToInt64(ReturnList[21].SubItems[Count0].Text)));
                P = P / 10;
                if (P > 0)
                    LVI.SubItems.Add(P.ToString() + "%");
                else LVI.SubItems.Add("0%");
            }
            ReturnList.Add(LVI);

            // ReturnList[29] is damage per second over the inclusive FTT..DTT span, rounded to one
            // decimal. For example 12345 damage over 60 seconds gives (int)(2057.5 + 0.5) / 10 =
            // 205.8.
            LVI = new ListViewItem("DPS by type", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++)
                if (Convert.ToInt64(ReturnList[1].SubItems[Count0].Text) > 0) {
                    P = (int)(.5 + (10f * Convert.ToInt64(ReturnList[1].SubItems[Count0].Text) / ((DTT - FTT) + 1)));
                    P = P / 10;
                    LVI.SubItems.Add(P.ToString());
                }
                else
                    LVI.SubItems.Add("0");
            ReturnList.Add(LVI);

            // Only flurries recorded under this attacker count. When AttackerNumber is 0 that
            // means flurries stored with attacker 0, not all flurries. The flurry rows fill only
            // the Total column and pad the rest with empty strings, so every row has as many
            // subitems as the header.
            int FlurryCount = 0;
            foreach (Flurry CurrentFlurry in FlurryList) {
                if (AttackerNumber == CurrentFlurry.Attacker)
                    FlurryCount++;
            }
            LVI = new ListViewItem("Total Flurries", 0);
            LVI.SubItems.Add(FlurryCount.ToString());
            for (int Count0 = 2; Count0 < ReturnList[0].SubItems.Count; Count0++)
                LVI.SubItems.Add("");
            ReturnList.Add(LVI);

            // Flurries per minute over the FTT..DTT span, rounded to one decimal. For example 3
            // flurries over 90 seconds give 600 * 3 / 90 = 20, so 2.0.
            LVI = new ListViewItem("Flurries per minute", 0);
            P = (int)(.5 + (600f * FlurryCount / ((DTT - FTT) + 1)));
            P = P / 10;
            LVI.SubItems.Add(P.ToString());
            for (int Count0 = 2; Count0 < ReturnList[0].SubItems.Count; Count0++)
                LVI.SubItems.Add("");
            ReturnList.Add(LVI);

            // ReturnList[32] to [34] hold the largest single value of each critical type, starting
            // from 0, so a column with no such entry shows 0.
            LVI = new ListViewItem("Max normal hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal) {
                        if (CurrentDamage.Value > Total)
                            Total = CurrentDamage.Value;
                    }
                    else if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal)
                        if (CurrentDamage.Value > Total)
                            Total = CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Max critical hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical) {
                        if (CurrentDamage.Value > Total)
                            Total = CurrentDamage.Value;
                    }
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical)
                        if (CurrentDamage.Value > Total)
                            Total = CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Max crippling hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling) {
                        if (CurrentDamage.Value > Total)
                            Total = CurrentDamage.Value;
                    }
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling)
                        if (CurrentDamage.Value > Total)
                            Total = CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[35] to [37] hold the smallest positive value. Zero-value entries are
            // excluded, and Total == 0 doubles as "nothing found yet", so a column with no match
            // shows 0.
            LVI = new ListViewItem("Min normal hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal && CurrentDamage.Value > 0) {
                        if (CurrentDamage.Value < Total || Total == 0)
                            Total = CurrentDamage.Value;
                    }
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Normal && CurrentDamage.Value > 0)
                        if (CurrentDamage.Value < Total || Total == 0)
                            Total = CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Min critical hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical && CurrentDamage.Value > 0) {
                        if (CurrentDamage.Value < Total || Total == 0)
                            Total = CurrentDamage.Value;
                    }
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Critical && CurrentDamage.Value > 0)
                        if (CurrentDamage.Value < Total || Total == 0)
                            Total = CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            LVI = new ListViewItem("Min crippling hit", 0);
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                Total = 0;
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling && CurrentDamage.Value > 0) {
                        if (CurrentDamage.Value < Total || Total == 0)
                            Total = CurrentDamage.Value;
                    }
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total") && CurrentDamage.CType == CriticalType.Crippling && CurrentDamage.Value > 0)
                        if (CurrentDamage.Value < Total || Total == 0)
                            Total = CurrentDamage.Value;
                LVI.SubItems.Add(Total.ToString());
            }
            ReturnList.Add(LVI);

            // ReturnList[38] counts strike-throughs recorded under this attacker and, like the
            // flurry rows, fills only the Total column.
            int STCount = 0;
            foreach (StrikeThrough CurrentST in StrikeThroughList) {
                if (AttackerNumber == CurrentST.Attacker)
                    STCount++;
            }
            LVI = new ListViewItem("Total Strike Throughs", 0);
            LVI.SubItems.Add(STCount.ToString());
            for (int Count0 = 2; Count0 < ReturnList[0].SubItems.Count; Count0++)
                LVI.SubItems.Add("");
            ReturnList.Add(LVI);

            // Copies rows into display order: header, Damage, DPS, the three damage splits,
            // flurries, strike-throughs, attempts and avoidance, damage percentages, hit counts,
            // hit percentages, averages, maxima and minima. Moccasin marks alternating groups. Any
            // added or removed row in ReturnList shifts every index used here and in the
            // percentage rows.
            OutputList.Add(ReturnList[0]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[1]);
            OutputList.Add(ReturnList[29]);
            OutputList.Add(ReturnList[2]);
            OutputList.Add(ReturnList[3]);
            OutputList.Add(ReturnList[4]);
            OutputList.Add(ReturnList[30]);
            OutputList.Add(ReturnList[31]);
            OutputList.Add(ReturnList[38]);
            OutputList.Add(ReturnList[21]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[22]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[23]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[24]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[25]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[26]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[27]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[28]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[5]);
            OutputList.Add(ReturnList[6]);
            OutputList.Add(ReturnList[7]);
            OutputList.Add(ReturnList[8]);
            OutputList.Add(ReturnList[9]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[10]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[11]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[12]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[13]);
            OutputList.Add(ReturnList[14]);
            OutputList.Add(ReturnList[15]);
            OutputList.Add(ReturnList[16]);
            OutputList.Add(ReturnList[17]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[18]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[19]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[20]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[32]);
            OutputList.Add(ReturnList[33]);
            OutputList.Add(ReturnList[34]);
            OutputList.Add(ReturnList[35]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[36]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;
            OutputList.Add(ReturnList[37]);
            OutputList[OutputList.Count - 1].BackColor = System.Drawing.Color.Moccasin;

            // One AttemptCount per data column, in header order, so AttackAttemptCounts[0] belongs
            // to the Total column. Each gets the time of every entry matching that column.
            for (int Count0 = 1; Count0 < ReturnList[0].SubItems.Count; Count0++) {
                AttackAttemptCounts.Add(new AttemptCount());
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (AttackerNumber == 0 && CurrentDamage.Opponent == Opponent && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total"))
                        AttackAttemptCounts[AttackAttemptCounts.Count - 1].Add(CurrentDamage.Time);
                    else
                        if (CurrentDamage.Attacker == AttackerNumber && ((CurrentDamage.AType.ToString() == ReturnList[0].SubItems[Count0].Text) || ReturnList[0].SubItems[Count0].Text == "Total"))
                    AttackAttemptCounts[AttackAttemptCounts.Count - 1].Add(CurrentDamage.Time);
            }

            // Count here is the local declared at the top of the method, not the Count property.
            // Rows are labelled "N attempt(s) per sec" for N = 1, 2, … and the loop runs while the
            // Total column's AttemptCount still reports a nonzero count. A row whose Pop values
            // are all "0" is not added.
            Count = 1;
            while (AttackAttemptCounts[0].GetCount() > 0) {
                bool NotBlank = false;
                if (Count == 1)
                    LVI = new ListViewItem(Count.ToString() + " attempt per sec", 0);
                else LVI = new ListViewItem(Count.ToString() + " attempts per sec", 0);
                for (int Count0 = 0; Count0 < AttackAttemptCounts.Count; Count0++) {
                    LVI.SubItems.Add(AttackAttemptCounts[Count0].Pop(Count).ToString());
                    NotBlank = NotBlank || !(LVI.SubItems[LVI.SubItems.Count - 1].Text == "0");
                }
                if (NotBlank)
                    OutputList.Add(LVI);
                Count++;
            }
            return OutputList;
        }
        #endregion
        #region NewCode
        /// <summary>
        /// Tallies one attacker's damage into a FightStuff per attack type plus one for
        /// AttackType.Total. AttackerNumber must be a key of both IndividualQDPS and
        /// IndividualDamageList, or the indexers throw KeyNotFoundException. The local Start, End
        /// and Duration hide the fields of the same names.
        /// </summary>
        public List<ListViewItem> TypeDetailsNew(int AttackerNumber) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();
            long Start = IndividualQDPS[AttackerNumber].Start;
            long End = IndividualQDPS[AttackerNumber].End;
            long Duration = IndividualQDPS[AttackerNumber].Duration;
            List<AttackType> AtkTypeList = new List<AttackType>() { AttackType.Total };
            Dictionary<AttackType, FightStuff> FightStuffList = new Dictionary<AttackType, FightStuff>() { { AttackType.Total, new FightStuff() } };

            // Every entry is counted twice, once under its own type and once under Total. A type's
            // FightStuff and its AtkTypeList slot are created on its first entry.
            foreach (Damage CurrentDamage in IndividualDamageList[AttackerNumber]) {
                if (FightStuffList.ContainsKey(CurrentDamage.AType)) {
                    FightStuffList[CurrentDamage.AType].CountDamage(CurrentDamage);
                    FightStuffList[AttackType.Total].CountDamage(CurrentDamage);
                }
                else {
                    AtkTypeList.Add(CurrentDamage.AType);
                    FightStuffList.Add(CurrentDamage.AType, new FightStuff());
                    FightStuffList[CurrentDamage.AType].CountDamage(CurrentDamage);
                    FightStuffList[AttackType.Total].CountDamage(CurrentDamage);
                }
            }

            // this.Duration is the fight's whole duration, not the attacker's own Duration read
            // into the local above.
            foreach (AttackType CurrentType in AtkTypeList) {
                FightStuffList[CurrentType].CalculateDPS(this.Duration);
            }
            return ReturnList;
        }
        #endregion
        #endregion
        #region All Breakdown
        /// <summary>
        /// Fills MainScreen.DT_Breakdown_DD with one row per direct-damage spell of one attacker,
        /// plus a Total row. The parallel lists share indexes: slot 0 is Total and each new spell
        /// name appends one slot to every list. AttackerNumber must be a key of
        /// IndividualDamageList.
        /// </summary>
        public void Breakdown_DD(int AttackerNumber) {
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            List<string> SpellName = new List<string>() { "Total" };
            List<string> EffectType = new List<string>() { "Total" };
            List<long> Damage = new List<long>() { 0 };
            List<long> MinDmg = new List<long>() { 0 };
            List<long> MaxDmg = new List<long>() { 0 };
            List<int> HitCount = new List<int>() { 0 };
            List<int> CritCount = new List<int>() { 0 };
            List<int> LuckCount = new List<int>() { 0 };
            List<int> TCCount = new List<int>() { 0 };
            long TotalDamage = 0, Start = 0, End = 0, Actual = 0;
            string SpellTest = "";

            // Start and End cover every entry of this attacker, not only direct damage, and
            // TotalDamage sums all attack types. So "% Total Dmg" is a share of the attacker's
            // whole output, and the DPS column divides by the attacker's full active span.
            foreach (VelroVel.Damage CurrentDamage in IndividualDamageList[AttackerNumber]) {
                if (Start == 0) {
                    Start = CurrentDamage.Time;
                    End = CurrentDamage.Time;
                }
                else if (CurrentDamage.Time < Start)
                    Start = CurrentDamage.Time;
                else if (CurrentDamage.Time > End)
                    End = CurrentDamage.Time;

                TotalDamage += CurrentDamage.Value;

                // Only DirDmg entries are broken down. A null or empty spell name is grouped under
                // "Unknown Spell".
                if (CurrentDamage.AType == AttackType.DirDmg) {
                    if (CurrentDamage.SpellName == "" || CurrentDamage.SpellName == null) {
                        SpellTest = "Unknown Spell";
                    }
                    else {
                        SpellTest = CurrentDamage.SpellName;
                    }
                    // A new spell's minimum and maximum start at the first value seen, so the
                    // comparisons below need no zero check. Its damage and counters start at 0 and
                    // are incremented in the lines that follow.
                    if (!SpellName.Contains(SpellTest)) {
                        SpellName.Add(SpellTest);
                        EffectType.Add(CurrentDamage.EType.ToString());
                        MinDmg.Add(CurrentDamage.Value);
                        MaxDmg.Add(CurrentDamage.Value);
                        Damage.Add(0);
                        HitCount.Add(0);
                        CritCount.Add(0);
                        LuckCount.Add(0);
                        TCCount.Add(0);
                    }
                    HitCount[0]++;
                    Damage[0] += CurrentDamage.Value;
                    Damage[SpellName.IndexOf(SpellTest)] += CurrentDamage.Value;
                    HitCount[SpellName.IndexOf(SpellTest)]++;
                    // Lucky is counted only when the hit is also critical, so LuckCount never
                    // exceeds CritCount.
                    if (CurrentDamage.CType == CriticalType.Critical) {
                        CritCount[0]++;
                        CritCount[SpellName.IndexOf(SpellTest)]++;
                        if (CurrentDamage.LType == LuckType.Lucky) {
                            LuckCount[0]++;
                            LuckCount[SpellName.IndexOf(SpellTest)]++;
                        }
                    }
                    if (CurrentDamage.SType == SpecialType.Twincast) {
                        TCCount[0]++;
                        TCCount[SpellName.IndexOf(SpellTest)]++;
                    }
                    if (CurrentDamage.Value < MinDmg[SpellName.IndexOf(SpellTest)])
                        MinDmg[SpellName.IndexOf(SpellTest)] = CurrentDamage.Value;
                    if (CurrentDamage.Value > MaxDmg[SpellName.IndexOf(SpellTest)])
                        MaxDmg[SpellName.IndexOf(SpellTest)] = CurrentDamage.Value;
                    // MinDmg[0] starts at 0, so "== 0" means not yet set. A genuine zero-value hit
                    // leaves it open for the next value.
                    if (CurrentDamage.Value < MinDmg[0] || MinDmg[0] == 0)
                        MinDmg[0] = CurrentDamage.Value;
                    if (CurrentDamage.Value > MaxDmg[0])
                        MaxDmg[0] = CurrentDamage.Value;
                }
            }

            // Inclusive span in seconds. For example entries at second 100 and second 159 give 60.
            Actual = End - Start + 1;
            // SpellName always holds "Total", so more than one entry means at least one
            // direct-damage spell was found. Otherwise no rows are added.
            if (SpellName.Count > 1) {
                decimal CritPerc;
                for (int Count0 = 0; Count0 < SpellName.Count; Count0++) {
                    if (CritCount[Count0] == 0) {
                        CritPerc = 0;
                    }
                    else {
                        // Lucky crits as a percentage of crits. For example 2 lucky out of 8 crits
                        // gives 25. A spell without crits gets 0 instead of dividing by zero.
                        CritPerc = (decimal)LuckCount[Count0] / CritCount[Count0] * 100;
                    }

                    System.Data.DataRow NewRow = MainScreen.DT_Breakdown_DD.NewRow();
                    NewRow[0] = SpellName[Count0];
                    NewRow[1] = EffectType[Count0];
                    NewRow[2] = Damage[Count0];
                    NewRow[3] = (decimal)Damage[Count0] / Damage[0] * 100;     // % Spell Dmg
                    NewRow[4] = (decimal)Damage[Count0] / TotalDamage * 100;   // % Total Dmg
                    NewRow[5] = (decimal)Damage[Count0] / Actual;           // DPS
                    NewRow[6] = HitCount[Count0];
                    NewRow[7] = CritCount[Count0];
                    // HitCount is at least 1 for every slot that exists, because a slot is only
                    // created by an entry that is counted right after.
                    NewRow[8] = (decimal)CritCount[Count0] / HitCount[Count0] * 100;
                    NewRow[9] = LuckCount[Count0];
                    NewRow[10] = CritPerc;
                    NewRow[11] = TCCount[Count0];
                    NewRow[12] = (decimal)TCCount[Count0] / HitCount[Count0] * 100;
                    NewRow[13] = MinDmg[Count0];
                    // long divided by int, so the average is truncated. For example 1000 damage
                    // over 3 hits gives 333.
                    NewRow[14] = Damage[Count0] / HitCount[Count0];
                    NewRow[15] = MaxDmg[Count0];

                    SortableData.Add(NewRow);
                }
                // Sorts by the Damage column, largest first. Total holds the sum of all spells, so
                // it is never smaller than any spell row.
                SortableData.Sort((x, y) => Convert.ToInt64(y[2]).CompareTo(Convert.ToInt64(x[2])));
            }
            // NewRow only creates a row with the table's schema. The rows join DT_Breakdown_DD
            // here, in sorted order.
            foreach (System.Data.DataRow DataRow in SortableData)
                MainScreen.DT_Breakdown_DD.Rows.Add(DataRow);
        }
        /// <summary>
        /// Adds one DT_Breakdown_DD_Details row per direct-damage hit of SelectedSpell, or of every
        /// spell when SelectedSpell is "Total". Each row carries a sequence number, the value, a
        /// running total, the crit, lucky and twincast flags, and the time.
        /// </summary>
        public void Breakdown_DD_Details(int AttackerNumber, string SelectedSpell) {
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            int counter = 1;
            long runningtotal = 0;
            string tester = "";
            bool isCrit = false, isLucky = false, isTC = false;

            // Sorts the attacker's stored list in place by log line, so the running total follows
            // log order. The stored list keeps this order afterwards for every other reader.
            IndividualDamageList[AttackerNumber].Sort((x, y) => x.LineCount.CompareTo(y.LineCount));
            foreach (Damage CurrentDamage in IndividualDamageList[AttackerNumber]) {
                if (CurrentDamage.AType != AttackType.DirDmg) {
                    continue;
                }

                // Uses the same "Unknown Spell" name as Breakdown_DD, so a row selected there
                // matches here.
                if (CurrentDamage.SpellName == "" || CurrentDamage.SpellName == null) {
                    tester = "Unknown Spell";
                }
                else {
                    tester = CurrentDamage.SpellName;
                }

                if (tester == SelectedSpell || SelectedSpell == "Total") {
                    runningtotal += CurrentDamage.Value;
                    if (CurrentDamage.CType == CriticalType.Critical) {
                        isCrit = true;
                    }
                    else {
                        isCrit = false;
                    }
                    if (CurrentDamage.LType == LuckType.Lucky) {
                        isLucky = true;
                    }
                    else {
                        isLucky = false;
                    }
                    if (CurrentDamage.SType == SpecialType.Twincast) {
                        isTC = true;
                    }
                    else {
                        isTC = false;
                    }

                    // Time is in seconds. Multiplying by TimeSpan.TicksPerSecond turns it into a
                    // DateTime counted from DateTime.MinValue.
                    DateTime dt = new DateTime(CurrentDamage.Time * TimeSpan.TicksPerSecond);
                    System.Data.DataRow NewRow = MainScreen.DT_Breakdown_DD_Details.NewRow();
                    NewRow[0] = counter;
                    NewRow[1] = tester;
                    NewRow[2] = CurrentDamage.Value;
                    NewRow[3] = runningtotal;
                    NewRow[4] = isCrit;
                    NewRow[5] = isLucky;
                    NewRow[6] = isTC;
                    NewRow[7] = dt;

                    SortableData.Add(NewRow);
                    counter++;
                    // Each row is added to the table as soon as it is built, so table order is log
                    // order. counter numbers only the rows that pass the filter.
                    MainScreen.DT_Breakdown_DD_Details.Rows.Add(NewRow);
                }
            }
        }
        /// <summary>
        /// Builds DoT rows per attacker against this fight's Opponent, with a Total row first. Slot
        /// 0 of each parallel list is the total and each new attacker appends a slot.
        /// AttackerNumber is not used: the method always covers every attacker.
        /// </summary>
        public List<ListViewItem> Breakdown_All_DoTs(int AttackerNumber) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();
            List<ListViewItem> FullList = new List<ListViewItem>();

            List<int> Attackers = new List<int>() { 0 };
            List<long> Damage = new List<long>() { 0 };
            List<long> MinDmg = new List<long>() { 0 };
            List<long> MaxDmg = new List<long>() { 0 };
            List<long> Start = new List<long>() { 0 };
            List<long> End = new List<long>() { 0 };
            List<int> Hits = new List<int>() { 0 };

            long TotalDamage = 0, TStart = 0, TEnd = 0, TActual = 0;
            long TempStart = 0;
            long TempRunning = 0;

            // TStart, TEnd and TotalDamage cover every entry against the Opponent, so "% Total" is
            // a share of all damage the Opponent took.
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList) {
                if (CurrentDamage.Opponent == Opponent) {
                    if (TStart == 0) {
                        TStart = CurrentDamage.Time;
                        TEnd = CurrentDamage.Time;
                    }
                    else if (CurrentDamage.Time < TStart)
                        TStart = CurrentDamage.Time;
                    else if (CurrentDamage.Time > TEnd)
                        TEnd = CurrentDamage.Time;
                    
                    TotalDamage += CurrentDamage.Value;

                    // A new attacker's Start and End are seeded with the entry's time. Its minimum
                    // and maximum are seeded with its value.
                    if (CurrentDamage.AType == AttackType.DoT) {
                        if (!Attackers.Contains(CurrentDamage.Attacker)) {
                            Attackers.Add(CurrentDamage.Attacker);
                            End.Add(CurrentDamage.Time);
                            Start.Add(CurrentDamage.Time);
                            MinDmg.Add(CurrentDamage.Value);
                            MaxDmg.Add(CurrentDamage.Value);
                            Damage.Add(0);
                            Hits.Add(0);
                        }

                        if (CurrentDamage.AType == AttackType.DoT) {
                            Hits[0]++;
                            if (Start[0] == 0)
                                Start[0] = CurrentDamage.Time;
                            else if (CurrentDamage.Time < Start[0])
                                Start[0] = CurrentDamage.Time;
                            if (CurrentDamage.Time > End[0])
                                End[0] = CurrentDamage.Time;
                            // For the Total row, Min and Max Tick are per-second sums rather than
                            // single hits. TempRunning collects the values of one second. When a
                            // later second arrives, the finished sum is compared with the extremes
                            // and a new sum begins. For example values 40 and 60 at second 10,
                            // then 30 at second 16, close a tick of 100 before 30 starts the next.
                            if (TempStart == 0 || CurrentDamage.Time == TempStart)
                                TempRunning += CurrentDamage.Value;
                            if (CurrentDamage.Time > TempStart) {
                                if (MinDmg[0] == 0 || TempRunning < MinDmg[0])
                                    MinDmg[0] = TempRunning;
                                if (MaxDmg[0] == 0 || TempRunning > MaxDmg[0])
                                    MaxDmg[0] = TempRunning;
                                TempRunning = 0;
                                TempRunning += CurrentDamage.Value;
                            }
                            TempStart = CurrentDamage.Time;
                            Damage[0] += CurrentDamage.Value;

                            // Per attacker, End simply takes the latest time seen and Start stays
                            // at the first, so the attacker's span depends on the order entries
                            // are visited.
                            Damage[Attackers.IndexOf(CurrentDamage.Attacker)] += CurrentDamage.Value;
                            End[Attackers.IndexOf(CurrentDamage.Attacker)] = CurrentDamage.Time;
                            Hits[Attackers.IndexOf(CurrentDamage.Attacker)]++;
                            if (CurrentDamage.Value < MinDmg[Attackers.IndexOf(CurrentDamage.Attacker)])
                                MinDmg[Attackers.IndexOf(CurrentDamage.Attacker)] = CurrentDamage.Value;
                            if (CurrentDamage.Value > MaxDmg[Attackers.IndexOf(CurrentDamage.Attacker)])
                                MaxDmg[Attackers.IndexOf(CurrentDamage.Attacker)] = CurrentDamage.Value;
                        }

                        // The current running sum is compared again after every DoT entry, so the
                        // last second's sum also reaches Min and Max Tick even though no later
                        // second closes it.
                        if (MinDmg[0] == 0 || TempRunning < MinDmg[0])
                            MinDmg[0] = TempRunning;
                        if (MaxDmg[0] == 0 || TempRunning > MaxDmg[0])
                            MaxDmg[0] = TempRunning;
                    }
                }
            }
            // The Opponent's whole damage span, inclusive, used for the DPS column.
            TActual = TEnd - TStart + 1;

            // Attackers always holds the total slot 0, so a count of 1 means no DoT entry was
            // found and an empty list is returned.
            if (Attackers.Count == 1)
                return FullList;
            else {
                // The header has a trailing empty column after "Max Tick", so it has one more
                // subitem than the data rows.
                ReturnList.Add(new ListViewItem("Player Name"));
                ReturnList[0].SubItems.Add("Damage");
                ReturnList[0].SubItems.Add("% Damage");
                ReturnList[0].SubItems.Add("% Total");
                ReturnList[0].SubItems.Add("DPS");
                ReturnList[0].SubItems.Add("DDPS");
                ReturnList[0].SubItems.Add("Hits");
                ReturnList[0].SubItems.Add("Time");
                ReturnList[0].SubItems.Add("Min Tick");
                ReturnList[0].SubItems.Add("Avg Tick");
                ReturnList[0].SubItems.Add("Max Tick");
                ReturnList[0].SubItems.Add("");
                // A row's first column is the attacker number as text. Row 0 shows 0, the total.
                // Names are left for the caller to resolve.
                for (int Count0 = 0; Count0 < Attackers.Count; Count0++) {
                    ReturnList.Add(new ListViewItem(Attackers[Count0].ToString()));
                    ReturnList[Count0 + 1].SubItems.Add(Damage[Count0].ToString());
                    ReturnList[Count0 + 1].SubItems.Add(((float)Damage[Count0] / (float)Damage[0]).ToString("p1"));
                    ReturnList[Count0 + 1].SubItems.Add(((float)Damage[Count0] / (float)TotalDamage).ToString("p1"));
                    ReturnList[Count0 + 1].SubItems.Add(((float)Damage[Count0] / (float)TActual).ToString("n1"));
                    // DDPS assumes a tick every 6 seconds, so N hits span (N - 1) * 6 + 1 seconds,
                    // using integer division. For example 10 hits totalling 5000 give 5000 / 55 =
                    // 90.
                    ReturnList[Count0 + 1].SubItems.Add((Damage[Count0] / (((Hits[Count0]) - 1) * 6 + 1)).ToString());
                    ReturnList[Count0 + 1].SubItems.Add(Hits[Count0].ToString());
                    // The Total row shows its real first-to-last span. Attacker rows show the same
                    // 6-second tick estimate used by DDPS.
                    if (Count0 == 0)
                        ReturnList[Count0 + 1].SubItems.Add((End[Count0] - Start[Count0] + 1).ToString());
                    else
                        ReturnList[Count0 + 1].SubItems.Add(((Hits[Count0]) - 1) * 6 + 1 + "");
                    ReturnList[Count0 + 1].SubItems.Add(MinDmg[Count0].ToString());
                    // Average per hit, truncated by integer division.
                    ReturnList[Count0 + 1].SubItems.Add((Damage[Count0] / Hits[Count0]).ToString());
                    ReturnList[Count0 + 1].SubItems.Add(MaxDmg[Count0].ToString());
                }
                foreach (ListViewItem LVI in ReturnList)
                    FullList.Add(LVI);
                return FullList;
            }
        }
        /// <summary>
        /// Builds DoT rows per spell name for one attacker, with a Total row first. Slot 0 of each
        /// parallel list is the total and each new spell name appends a slot. AttackerNumber must
        /// be a key of IndividualDamageList.
        /// </summary>
        public List<ListViewItem> Breakdown_DoTs(int AttackerNumber) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();
            List<ListViewItem> FullList = new List<ListViewItem>();

            List<string> DoTNames = new List<string>() { "Total" };
            List<long> Damage = new List<long>() { 0 };
            List<long> MinDmg = new List<long>() { 0 };
            List<long> MaxDmg = new List<long>() { 0 };
            List<long> Start = new List<long>() { 0 };
            List<long> End = new List<long>() { 0 };
            List<int> Hits = new List<int>() { 0 };
            List<int> Crits = new List<int>() { 0 };
            List<int> Luck = new List<int>() { 0 };
            List<int> TCs = new List<int>() { 0 };

            long TotalDamage = 0, TStart = 0, TEnd = 0, TActual = 0;
            long TempStart = 0;
            long TempRunning = 0;

            // TStart, TEnd and TotalDamage cover all of this attacker's entries, so "% Total" and
            // DPS are measured against everything the attacker did.
            foreach (VelroVel.Damage CurrentDamage in IndividualDamageList[AttackerNumber]) {
                if (TStart == 0) {
                    TStart = CurrentDamage.Time;
                    TEnd = CurrentDamage.Time;
                }
                else if (CurrentDamage.Time < TStart)
                    TStart = CurrentDamage.Time;
                else if (CurrentDamage.Time > TEnd)
                    TEnd = CurrentDamage.Time;

                TotalDamage += CurrentDamage.Value;

                if (CurrentDamage.AType == AttackType.DoT) {
                    // Only named DoTs get a slot. An entry with a null or empty name adds no slot
                    // and is skipped by the counting block below, though it still counts in
                    // TotalDamage and the time span above.
                    if (!DoTNames.Contains(CurrentDamage.SpellName)) {
                        if (CurrentDamage.SpellName != "" && CurrentDamage.SpellName != null) {
                            DoTNames.Add(CurrentDamage.SpellName);
                            End.Add(CurrentDamage.Time);
                            Start.Add(CurrentDamage.Time);
                            MinDmg.Add(CurrentDamage.Value);
                            MaxDmg.Add(CurrentDamage.Value);
                            Damage.Add(0);
                            Hits.Add(0);
                            Crits.Add(0);
                            Luck.Add(0);
                            TCs.Add(0);
                        }
                    }
                    if (CurrentDamage.AType == AttackType.DoT && CurrentDamage.SpellName != "" && CurrentDamage.SpellName != null) {
                        Hits[0]++;
                        if (Start[0] == 0)  // Total Start Time Setup
                            Start[0] = CurrentDamage.Time;
                        else if (CurrentDamage.Time < Start[0])
                            Start[0] = CurrentDamage.Time;
                        if (CurrentDamage.Time > End[0])  // Total End Time Setup
                            End[0] = CurrentDamage.Time;
                        if (TempStart == 0 || CurrentDamage.Time == TempStart)  // Used for Ticking Calc
                            TempRunning += CurrentDamage.Value;
                        if (CurrentDamage.Time > TempStart) {
                            if (MinDmg[0] == 0 || TempRunning < MinDmg[0])
                                MinDmg[0] = TempRunning;
                            if (MaxDmg[0] == 0 || TempRunning > MaxDmg[0])
                                MaxDmg[0] = TempRunning;
                            TempRunning = 0;
                            TempRunning += CurrentDamage.Value;
                        }
                        TempStart = CurrentDamage.Time;
                        Damage[0] += CurrentDamage.Value;

                        // A spell's Start and End were seeded with its first time, so plain
                        // less-than and greater-than tests keep its span without a zero check.
                        Damage[DoTNames.IndexOf(CurrentDamage.SpellName)] += CurrentDamage.Value;
                        if (CurrentDamage.Time < Start[DoTNames.IndexOf(CurrentDamage.SpellName)])
                            Start[DoTNames.IndexOf(CurrentDamage.SpellName)] = CurrentDamage.Time;
                        if (CurrentDamage.Time > End[DoTNames.IndexOf(CurrentDamage.SpellName)])
                            End[DoTNames.IndexOf(CurrentDamage.SpellName)] = CurrentDamage.Time;
                        Hits[DoTNames.IndexOf(CurrentDamage.SpellName)]++;
                        // Lucky is counted only among crits, so Luck never exceeds Crits. The "%
                        // Luck" column uses that.
                        if (CurrentDamage.CType == CriticalType.Critical) {
                            Crits[0]++;
                            Crits[DoTNames.IndexOf(CurrentDamage.SpellName)]++;
                            if (CurrentDamage.LType == LuckType.Lucky) {
                                Luck[0]++;
                                Luck[DoTNames.IndexOf(CurrentDamage.SpellName)]++;
                            }
                        }
                        // Twincast is counted separately from crits. "% TC" is twincasts over all
                        // hits.
                        if (CurrentDamage.SType == SpecialType.Twincast) {
                            TCs[0]++;
                            TCs[DoTNames.IndexOf(CurrentDamage.SpellName)]++;
                        }
                        if (CurrentDamage.Value < MinDmg[DoTNames.IndexOf(CurrentDamage.SpellName)])
                            MinDmg[DoTNames.IndexOf(CurrentDamage.SpellName)] = CurrentDamage.Value;
                        if (CurrentDamage.Value > MaxDmg[DoTNames.IndexOf(CurrentDamage.SpellName)])
                            MaxDmg[DoTNames.IndexOf(CurrentDamage.SpellName)] = CurrentDamage.Value;
                    }

                    if (MinDmg[0] == 0 || TempRunning < MinDmg[0])
                        MinDmg[0] = TempRunning;
                    if (MaxDmg[0] == 0 || TempRunning > MaxDmg[0])
                        MaxDmg[0] = TempRunning;
                }
            }
            TActual = TEnd - TStart + 1;

            // DoTNames always holds "Total", so a count of 1 means no named DoT was found and an
            // empty list is returned.
            if (DoTNames.Count == 1)
                return FullList;
            else {
                ReturnList.Add(new ListViewItem("DoT Name"));
                ReturnList[0].SubItems.Add("Damage");
                ReturnList[0].SubItems.Add("% Damage");
                ReturnList[0].SubItems.Add("% Total");
                ReturnList[0].SubItems.Add("DPS");
                ReturnList[0].SubItems.Add("DDPS");
                ReturnList[0].SubItems.Add("Hits");
                ReturnList[0].SubItems.Add("Crit");
                ReturnList[0].SubItems.Add("% Crit");
                ReturnList[0].SubItems.Add("Luck");
                ReturnList[0].SubItems.Add("% Luck");
                ReturnList[0].SubItems.Add("TC");
                ReturnList[0].SubItems.Add("% TC");
                ReturnList[0].SubItems.Add("Time");
                ReturnList[0].SubItems.Add("Min Tick");
                ReturnList[0].SubItems.Add("Avg Tick");
                ReturnList[0].SubItems.Add("Max Tick");
                for (int Count0 = 0; Count0 < DoTNames.Count; Count0++) {
                    ReturnList.Add(new ListViewItem(DoTNames[Count0]));
                    ReturnList[Count0 + 1].SubItems.Add(Damage[Count0].ToString());
                    ReturnList[Count0 + 1].SubItems.Add(((float)Damage[Count0] / (float)Damage[0]).ToString("p1"));
                    ReturnList[Count0 + 1].SubItems.Add(((float)Damage[Count0] / (float)TotalDamage).ToString("p1"));
                    ReturnList[Count0 + 1].SubItems.Add(((float)Damage[Count0] / (float)TActual).ToString("n1"));
                    // DDPS assumes a 6-second tick: N hits span (N - 1) * 6 + 1 seconds, with
                    // integer division. Format "n0" adds group separators.
                    ReturnList[Count0 + 1].SubItems.Add((Damage[Count0] / (((Hits[Count0]) - 1) * 6 + 1)).ToString("n0"));
                    ReturnList[Count0 + 1].SubItems.Add(Hits[Count0].ToString());
                    ReturnList[Count0 + 1].SubItems.Add(Crits[Count0].ToString());
                    ReturnList[Count0 + 1].SubItems.Add(((float)Crits[Count0] / (float)Hits[Count0]).ToString("p1"));
                    ReturnList[Count0 + 1].SubItems.Add(Luck[Count0].ToString());
                    // A spell with no crits shows 0.0% instead of dividing by zero.
                    if (Crits[Count0] == 0)
                        ReturnList[Count0 + 1].SubItems.Add("0.0%");
                    else
                        ReturnList[Count0 + 1].SubItems.Add(((float)Luck[Count0] / (float)Crits[Count0]).ToString("p1"));
                    ReturnList[Count0 + 1].SubItems.Add(TCs[Count0].ToString());
                    ReturnList[Count0 + 1].SubItems.Add(((float)TCs[Count0] / (float)Hits[Count0]).ToString("p1"));
                    // The Time column is the real inclusive span from first to last tick of that
                    // spell.
                    ReturnList[Count0 + 1].SubItems.Add((End[Count0] - Start[Count0] + 1).ToString());
                    ReturnList[Count0 + 1].SubItems.Add(MinDmg[Count0].ToString());
                    ReturnList[Count0 + 1].SubItems.Add((Damage[Count0] / Hits[Count0]).ToString());
                    ReturnList[Count0 + 1].SubItems.Add(MaxDmg[Count0].ToString());
                }
                foreach (ListViewItem LVI in ReturnList)
                    FullList.Add(LVI);
                return FullList;
            }
        }
        /// <summary>
        /// Groups one attacker's DoT hits into 6-second tick slots and returns one row per slot
        /// with damage, hit count, crits, lucky hits, twincasts and the slot time. SpellName
        /// "Total" takes every DoT. The attacker's list must be non-empty, because its first and
        /// last entries are read directly.
        /// </summary>
        public List<ListViewItem> Breakdown_DoT_Hit_Counts(int AttackerNumber, string SpellName) {
            List<ListViewItem> LVIList = new List<ListViewItem>();

            long BeginEpoch = 0;
            long EndEpoch = 0;
            long TickStart = 0;
            List<long> IntervalList = new List<long>();
            int Index = 0;
            List<DoTCount> CountList = new List<DoTCount>();
            bool Correct = false;

            // Sorts the stored list in place by time, so the first and last entries give the
            // attacker's time range. The stored list keeps this order afterwards.
            IndividualDamageList[AttackerNumber].Sort((x, y) => x.Time.CompareTo(y.Time));
            BeginEpoch = IndividualDamageList[AttackerNumber][0].Time;
            EndEpoch = IndividualDamageList[AttackerNumber][IndividualDamageList[AttackerNumber].Count - 1].Time;
            // TickStart ends up as the time of the attacker's first DoT entry of any spell. Later
            // DoT entries do not change it.
            foreach (Damage CurrentDamage in IndividualDamageList[AttackerNumber]) {
                if (CurrentDamage.AType == AttackType.DoT) {
                    if (TickStart == 0) {
                        TickStart = CurrentDamage.Time;
                    }
                }
            }
            // Builds the slot grid around TickStart: slots are prepended every 6 seconds while at
            // least 6 seconds remain after BeginEpoch, then appended up to EndEpoch. For example
            // BeginEpoch 100, TickStart 110 and EndEpoch 130 give 104, 110, 116, 122, 128.
            IntervalList.Add(TickStart);
            while (IntervalList[0] - BeginEpoch >= 6) {
                IntervalList.Insert(0, IntervalList[0] - 6);
            }
            long TempRunning = TickStart + 6;
            while (TempRunning <= EndEpoch) {
                IntervalList.Add(TempRunning);
                TempRunning += 6;
            }
            // When the range ends exactly 5 seconds after the last slot, one more slot is added so
            // a late tick still has a slot to match. Correct marks it for removal at the end. For
            // example EndEpoch 133 with last slot 128 adds 134.
            if (EndEpoch - IntervalList[IntervalList.Count - 1] == 5) {
                IntervalList.Add(IntervalList[IntervalList.Count - 1] + 6);
                Correct = true;
            }

            for (int Count = 0; Count < IntervalList.Count; Count++) {
                CountList.Add(new DoTCount());
            }

            // Each matching DoT is assigned to the slot at its own second. Failing that, a slot 1
            // to 3 seconds earlier is used and that slot and all later ones shift forward by the
            // gap, or a slot 1 to 2 seconds later is used and the slots shift back, so later ticks
            // stay aligned with the drift.
            foreach (Damage CurrentDamage in IndividualDamageList[AttackerNumber]) {
                if (CurrentDamage.AType == AttackType.DoT && (CurrentDamage.SpellName == SpellName || SpellName == "Total")) {
                    if (IntervalList.Contains(CurrentDamage.Time)) {
                        Index = IntervalList.IndexOf(CurrentDamage.Time);
                    }
                    else if (IntervalList.Contains(CurrentDamage.Time - 1)) {
                        Index = IntervalList.IndexOf(CurrentDamage.Time - 1);
                        for (int Count = Index; Count < IntervalList.Count; Count++)
                            IntervalList[Count] += 1;
                    }
                    else if (IntervalList.Contains(CurrentDamage.Time - 2)) {
                        Index = IntervalList.IndexOf(CurrentDamage.Time - 2);
                        for (int Count = Index; Count < IntervalList.Count; Count++) {
                            IntervalList[Count] += 2;
                        }
                    }
                    else if (IntervalList.Contains(CurrentDamage.Time - 3)) {
                        Index = IntervalList.IndexOf(CurrentDamage.Time - 3);
                        for (int Count = Index; Count < IntervalList.Count; Count++) {
                            IntervalList[Count] += 3;
                        }
                    }
                    else if (IntervalList.Contains(CurrentDamage.Time + 1)) {
                        Index = IntervalList.IndexOf(CurrentDamage.Time + 1);
                        for (int Count = Index; Count < IntervalList.Count; Count++)
                            IntervalList[Count] -= 1;
                        Correct = false;
                    }
                    else if (IntervalList.Contains(CurrentDamage.Time + 2)) {
                        Index = IntervalList.IndexOf(CurrentDamage.Time + 2);
                        for (int Count = Index; Count < IntervalList.Count; Count++)
                            IntervalList[Count] -= 2;
                        Correct = false;
                    }

                    // When no slot lies within the tolerated distance, Index keeps the value from
                    // the previous matching entry, so the hit is added to that slot.
                    CountList[Index].Damage += CurrentDamage.Value;
                    CountList[Index].Hitcounts++;
                    if (CurrentDamage.CType == CriticalType.Critical)
                        CountList[Index].Crits++;
                    if (CurrentDamage.LType == LuckType.Lucky)
                        CountList[Index].Luck++;
                    if (CurrentDamage.SType == SpecialType.Twincast)
                        CountList[Index].Twincasts++;
                }
            }
            // Drops the extra end slot added above when no backward shift used it.
            if (Correct)
                IntervalList.RemoveAt(IntervalList.Count - 1);
            // One row per slot, numbered from 1. The slot time is in seconds, turned into a
            // DateTime and formatted as "yyyy/MM/dd HH:mm:ss".
            for (int Count = 0; Count < IntervalList.Count; Count++) {
                DateTime dt = new DateTime(IntervalList[Count] * TimeSpan.TicksPerSecond);
                string[] TempString = new string[] { (Count + 1).ToString(), CountList[Count].Damage.ToString(), CountList[Count].Hitcounts.ToString(), CountList[Count].Crits.ToString(), CountList[Count].Luck.ToString(), CountList[Count].Twincasts.ToString(), dt.ToString("yyyy/MM/dd HH:mm:ss") };
                LVIList.Add(new ListViewItem(TempString));
            }
            return LVIList;
        }
        /// <summary>
        /// Fills DT_Breakdown_Healer_Healees with one row per healee of the given healer, plus a
        /// Total row under number 0. HealerNumber must be a key of IndividualHealerList. Slot 0 of
        /// each parallel list is the total and each new healee appends a slot.
        /// </summary>
        public void Breakdown_Healer_Healees(int HealerNumber) {
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            List<int> PlayerNames = new List<int>() { 0 };
            List<long> ActualHeal = new List<long>() { 0 };
            List<long> FullHeal = new List<long>() { 0 };
            List<long> OverHeal = new List<long>() { 0 };
            List<int> AttemptCount = new List<int>() { 0 };
            List<int> MissCount = new List<int>() { 0 };
            List<double> MissRate = new List<double>() { 0 };
            List<int> HitCount = new List<int>() { 0 };
            List<double> HitRate = new List<double>() { 0 };
            List<int> CritCount = new List<int>() { 0 };
            List<double> CritRate = new List<double>() { 0 };
            int LookupIndex = -1;
            foreach (Heal CurrentHeal in IndividualHealerList[HealerNumber]) {
                // With Options.HideHealsOnSwarmPets set, heals on swarm pets are left out of every
                // count, the Total row included.
                if (Options.HideHealsOnSwarmPets) {
                    if (MainScreen.SwarmPetNumbers.Contains(CurrentHeal.Healee))
                        continue;
                }
                if (!PlayerNames.Contains(CurrentHeal.Healee)) {
                    PlayerNames.Add(CurrentHeal.Healee);
                    ActualHeal.Add(0);
                    FullHeal.Add(0);
                    OverHeal.Add(0);
                    AttemptCount.Add(0);
                    MissCount.Add(0);
                    MissRate.Add(0);
                    HitCount.Add(0);
                    HitRate.Add(0);
                    CritCount.Add(0);
                    CritRate.Add(0);
                }
                LookupIndex = PlayerNames.IndexOf(CurrentHeal.Healee);

                ActualHeal[0] += CurrentHeal.ActualHeal;
                ActualHeal[LookupIndex] += CurrentHeal.ActualHeal;
                FullHeal[0] += CurrentHeal.FullHeal;
                FullHeal[LookupIndex] += CurrentHeal.FullHeal;
                OverHeal[0] += CurrentHeal.OverHeal;
                OverHeal[LookupIndex] += CurrentHeal.OverHeal;
                AttemptCount[0]++;
                AttemptCount[LookupIndex]++;
                // A heal with ActualHeal 0 counts as a miss and a positive one as a hit. The crit
                // column counts heals whose ActualHeal equals FullHeal. For example 500 of 500
                // counts there, while 320 of 500 does not.
                if (CurrentHeal.ActualHeal == 0) {
                    MissCount[0]++;
                    MissCount[LookupIndex]++;
                }
                else if (CurrentHeal.ActualHeal > 0) {
                    HitCount[0]++;
                    HitCount[LookupIndex]++;
                }
                if (CurrentHeal.ActualHeal == CurrentHeal.FullHeal) {
                    CritCount[0]++;
                    CritCount[LookupIndex]++;
                }
            }

            // PlayerNames always holds the total slot, so rows are only added when at least one
            // healee was counted.
            if (PlayerNames.Count > 1) {
                for (int Count0 = 0; Count0 < PlayerNames.Count; Count0++) {
                    System.Data.DataRow NewRow = MainScreen.DT_Breakdown_Healer_Healees.NewRow();
                    NewRow[0] = MainScreen.GetName(PlayerNames[Count0]);
                    NewRow[1] = ActualHeal[Count0];
                    NewRow[2] = FullHeal[Count0];
                    NewRow[3] = OverHeal[Count0];
                    NewRow[4] = AttemptCount[Count0];
                    NewRow[5] = MissCount[Count0];
                    // Each rate is a percentage of that row's attempts. AttemptCount is at least 1
                    // for every slot, because a slot is only created by a heal that is counted
                    // right after.
                    NewRow[6] = (decimal)MissCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[7] = HitCount[Count0];
                    NewRow[8] = (decimal)HitCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[9] = CritCount[Count0];
                    NewRow[10] = (decimal)CritCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[11] = MainScreen.GetClass(PlayerNames[Count0]);
                    SortableData.Add(NewRow);
                }
                // Sorts by actual healing, then by full healing, both largest first, and forces
                // the Total row to the top.
                SortableData = Sort_DataRow_List(SortableData, 1, 2, true);
                foreach (System.Data.DataRow DataRow in SortableData) {
                    MainScreen.DT_Breakdown_Healer_Healees.Rows.Add(DataRow);
                }
            }
        }
        /// <summary>
        /// Like Breakdown_Healer_Healees but grouped by spell name. HealeeNumber 0 takes heals on
        /// every healee, any other number only heals on that healee. Each spell row also shows a
        /// heal type.
        /// </summary>
        public void Breakdown_Healer_Spells(int HealerNumber, int HealeeNumber) {
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            List<string> SpellNames = new List<string>() { "Total" };
            List<long> ActualHeal = new List<long>() { 0 };
            List<long> FullHeal = new List<long>() { 0 };
            List<long> OverHeal = new List<long>() { 0 };
            List<int> AttemptCount = new List<int>() { 0 };
            List<int> MissCount = new List<int>() { 0 };
            List<double> MissRate = new List<double>() { 0 };
            List<int> HitCount = new List<int>() { 0 };
            List<double> HitRate = new List<double>() { 0 };
            List<int> CritCount = new List<int>() { 0 };
            List<double> CritRate = new List<double>() { 0 };
            List<global::HealType> HealType = new List<global::HealType>() { global::HealType.Total };
            int LookupIndex = -1;
            foreach (Heal CurrentHeal in IndividualHealerList[HealerNumber]) {
                // The swarm-pet check sits inside this filter, so it only applies to heals that
                // already match the chosen healee.
                if (CurrentHeal.Healee == HealeeNumber || HealeeNumber == 0) {
                    if (Options.HideHealsOnSwarmPets) {
                        if (MainScreen.SwarmPetNumbers.Contains(CurrentHeal.Healee))
                            continue;
                    }
                    if (!SpellNames.Contains(CurrentHeal.SpellName)) {
                        SpellNames.Add(CurrentHeal.SpellName);
                        ActualHeal.Add(0);
                        FullHeal.Add(0);
                        OverHeal.Add(0);
                        AttemptCount.Add(0);
                        MissCount.Add(0);
                        MissRate.Add(0);
                        HitCount.Add(0);
                        HitRate.Add(0);
                        CritCount.Add(0);
                        CritRate.Add(0);
                        // A spell's heal type is taken from its first heal and is not updated
                        // later. The Total row uses HealType.Total.
                        HealType.Add(CurrentHeal.HType);
                    }
                    LookupIndex = SpellNames.IndexOf(CurrentHeal.SpellName);

                    ActualHeal[0] += CurrentHeal.ActualHeal;
                    ActualHeal[LookupIndex] += CurrentHeal.ActualHeal;
                    FullHeal[0] += CurrentHeal.FullHeal;
                    FullHeal[LookupIndex] += CurrentHeal.FullHeal;
                    OverHeal[0] += CurrentHeal.OverHeal;
                    OverHeal[LookupIndex] += CurrentHeal.OverHeal;
                    AttemptCount[0]++;
                    AttemptCount[LookupIndex]++;
                    if (CurrentHeal.ActualHeal == 0) {
                        MissCount[0]++;
                        MissCount[LookupIndex]++;
                    }
                    else if (CurrentHeal.ActualHeal > 0) {
                        HitCount[0]++;
                        HitCount[LookupIndex]++;
                    }
                    if (CurrentHeal.ActualHeal == CurrentHeal.FullHeal) {
                        CritCount[0]++;
                        CritCount[LookupIndex]++;
                    }
                }
            }

            if (SpellNames.Count > 1) {
                for (int Count0 = 0; Count0 < SpellNames.Count; Count0++) {
                    System.Data.DataRow NewRow = MainScreen.DT_Breakdown_Healer_Spells.NewRow();
                    NewRow[0] = SpellNames[Count0];
                    NewRow[1] = ActualHeal[Count0];
                    NewRow[2] = FullHeal[Count0];
                    NewRow[3] = OverHeal[Count0];
                    NewRow[4] = AttemptCount[Count0];
                    NewRow[5] = MissCount[Count0];
                    NewRow[6] = (decimal)MissCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[7] = HitCount[Count0];
                    NewRow[8] = (decimal)HitCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[9] = CritCount[Count0];
                    NewRow[10] = (decimal)CritCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[11] = HealType[Count0];
                    SortableData.Add(NewRow);
                }
                // Same ordering rule as the other healing breakdowns: actual heal, then full heal,
                // descending, with Total first.
                SortableData = Sort_DataRow_List(SortableData, 1, 2, true);
                foreach (System.Data.DataRow DataRow in SortableData) {
                    MainScreen.DT_Breakdown_Healer_Spells.Rows.Add(DataRow);
                }
            }
        }
        /// <summary>
        /// Mirror of Breakdown_Healer_Healees: one row per healer who healed the given healee, plus
        /// a Total row. HealeeNumber must be a key of IndividualHealeeList.
        /// </summary>
        public void Breakdown_Healee_Healers(int HealeeNumber) {
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            List<int> PlayerNames = new List<int>() { 0 };
            List<long> ActualHeal = new List<long>() { 0 };
            List<long> FullHeal = new List<long>() { 0 };
            List<long> OverHeal = new List<long>() { 0 };
            List<int> AttemptCount = new List<int>() { 0 };
            List<int> MissCount = new List<int>() { 0 };
            List<double> MissRate = new List<double>() { 0 };
            List<int> HitCount = new List<int>() { 0 };
            List<double> HitRate = new List<double>() { 0 };
            List<int> CritCount = new List<int>() { 0 };
            List<double> CritRate = new List<double>() { 0 };
            int LookupIndex = -1;
            foreach (Heal CurrentHeal in IndividualHealeeList[HealeeNumber]) {
                if (Options.HideHealsOnSwarmPets) {
                    // Here the swarm-pet check looks at the healer, so heals cast by swarm pets
                    // are left out.
                    if (MainScreen.SwarmPetNumbers.Contains(CurrentHeal.Healer))
                        continue;
                }
                if (!PlayerNames.Contains(CurrentHeal.Healer)) {
                    PlayerNames.Add(CurrentHeal.Healer);
                    ActualHeal.Add(0);
                    FullHeal.Add(0);
                    OverHeal.Add(0);
                    AttemptCount.Add(0);
                    MissCount.Add(0);
                    MissRate.Add(0);
                    HitCount.Add(0);
                    HitRate.Add(0);
                    CritCount.Add(0);
                    CritRate.Add(0);
                }
                LookupIndex = PlayerNames.IndexOf(CurrentHeal.Healer);

                ActualHeal[0] += CurrentHeal.ActualHeal;
                ActualHeal[LookupIndex] += CurrentHeal.ActualHeal;
                FullHeal[0] += CurrentHeal.FullHeal;
                FullHeal[LookupIndex] += CurrentHeal.FullHeal;
                OverHeal[0] += CurrentHeal.OverHeal;
                OverHeal[LookupIndex] += CurrentHeal.OverHeal;
                AttemptCount[0]++;
                AttemptCount[LookupIndex]++;
                if (CurrentHeal.ActualHeal == 0) {
                    MissCount[0]++;
                    MissCount[LookupIndex]++;
                }
                else if (CurrentHeal.ActualHeal > 0) {
                    HitCount[0]++;
                    HitCount[LookupIndex]++;
                }
                if (CurrentHeal.ActualHeal == CurrentHeal.FullHeal) {
                    CritCount[0]++;
                    CritCount[LookupIndex]++;
                }
            }

            if (PlayerNames.Count > 1) {
                for (int Count0 = 0; Count0 < PlayerNames.Count; Count0++) {
                    System.Data.DataRow NewRow = MainScreen.DT_Breakdown_Healee_Healers.NewRow();
                    NewRow[0] = MainScreen.GetName(PlayerNames[Count0]);
                    NewRow[1] = ActualHeal[Count0];
                    NewRow[2] = FullHeal[Count0];
                    NewRow[3] = OverHeal[Count0];
                    NewRow[4] = AttemptCount[Count0];
                    NewRow[5] = MissCount[Count0];
                    NewRow[6] = (decimal)MissCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[7] = HitCount[Count0];
                    NewRow[8] = (decimal)HitCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[9] = CritCount[Count0];
                    NewRow[10] = (decimal)CritCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[11] = MainScreen.GetClass(PlayerNames[Count0]);
                    SortableData.Add(NewRow);
                }
                SortableData = Sort_DataRow_List(SortableData, 1, 2, true);
                foreach (System.Data.DataRow DataRow in SortableData) {
                    MainScreen.DT_Breakdown_Healee_Healers.Rows.Add(DataRow);
                }
            }
        }
        /// <summary>
        /// Mirror of Breakdown_Healer_Spells from the healee's side: heals received by
        /// HealeeNumber, grouped by spell name. HealerNumber 0 takes every healer, any other number
        /// only that healer.
        /// </summary>
        public void Breakdown_Healee_Spells(int HealerNumber, int HealeeNumber) {
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            List<string> SpellNames = new List<string>() { "Total" };
            List<long> ActualHeal = new List<long>() { 0 };
            List<long> FullHeal = new List<long>() { 0 };
            List<long> OverHeal = new List<long>() { 0 };
            List<int> AttemptCount = new List<int>() { 0 };
            List<int> MissCount = new List<int>() { 0 };
            List<double> MissRate = new List<double>() { 0 };
            List<int> HitCount = new List<int>() { 0 };
            List<double> HitRate = new List<double>() { 0 };
            List<int> CritCount = new List<int>() { 0 };
            List<double> CritRate = new List<double>() { 0 };
            List<global::HealType> HealType = new List<global::HealType>() { global::HealType.Total };
            int LookupIndex = -1;
            foreach (Heal CurrentHeal in IndividualHealeeList[HealeeNumber]) {
                if (CurrentHeal.Healer == HealerNumber || HealerNumber == 0) {
                    if (Options.HideHealsOnSwarmPets) {
                        if (MainScreen.SwarmPetNumbers.Contains(CurrentHeal.Healer))
                            continue;
                    }
                    if (!SpellNames.Contains(CurrentHeal.SpellName)) {
                        SpellNames.Add(CurrentHeal.SpellName);
                        ActualHeal.Add(0);
                        FullHeal.Add(0);
                        OverHeal.Add(0);
                        AttemptCount.Add(0);
                        MissCount.Add(0);
                        MissRate.Add(0);
                        HitCount.Add(0);
                        HitRate.Add(0);
                        CritCount.Add(0);
                        CritRate.Add(0);
                        HealType.Add(CurrentHeal.HType);
                    }
                    LookupIndex = SpellNames.IndexOf(CurrentHeal.SpellName);

                    ActualHeal[0] += CurrentHeal.ActualHeal;
                    ActualHeal[LookupIndex] += CurrentHeal.ActualHeal;
                    FullHeal[0] += CurrentHeal.FullHeal;
                    FullHeal[LookupIndex] += CurrentHeal.FullHeal;
                    OverHeal[0] += CurrentHeal.OverHeal;
                    OverHeal[LookupIndex] += CurrentHeal.OverHeal;
                    AttemptCount[0]++;
                    AttemptCount[LookupIndex]++;
                    if (CurrentHeal.ActualHeal == 0) {
                        MissCount[0]++;
                        MissCount[LookupIndex]++;
                    }
                    else if (CurrentHeal.ActualHeal > 0) {
                        HitCount[0]++;
                        HitCount[LookupIndex]++;
                    }
                    if (CurrentHeal.ActualHeal == CurrentHeal.FullHeal) {
                        CritCount[0]++;
                        CritCount[LookupIndex]++;
                    }
                }
            }

            if (SpellNames.Count > 1) {
                for (int Count0 = 0; Count0 < SpellNames.Count; Count0++) {
                    System.Data.DataRow NewRow = MainScreen.DT_Breakdown_Healee_Spells.NewRow();
                    NewRow[0] = SpellNames[Count0];
                    NewRow[1] = ActualHeal[Count0];
                    NewRow[2] = FullHeal[Count0];
                    NewRow[3] = OverHeal[Count0];
                    NewRow[4] = AttemptCount[Count0];
                    NewRow[5] = MissCount[Count0];
                    NewRow[6] = (decimal)MissCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[7] = HitCount[Count0];
                    NewRow[8] = (decimal)HitCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[9] = CritCount[Count0];
                    NewRow[10] = (decimal)CritCount[Count0] / AttemptCount[Count0] * 100;
                    NewRow[11] = HealType[Count0];
                    SortableData.Add(NewRow);
                }
                SortableData = Sort_DataRow_List(SortableData, 1, 2, true);
                foreach (System.Data.DataRow DataRow in SortableData) {
                    MainScreen.DT_Breakdown_Healee_Spells.Rows.Add(DataRow);
                }
            }
        }
        /// <summary>
        /// Fills DT_Breakdown_Tanking with one row per attack type received by tanknumber, plus a
        /// Total row. Each row shows damage, average hit, attempts, and for each outcome a
        /// "count/base" string with its ratio to that base. Each base removes the outcomes taken
        /// before it, in the order used below. tanknumber must be a key of IndividualDefenseList.
        /// </summary>
        public void Breakdown_Tanking(int tanknumber, ClassType tankclass) {
            List<AttackType> TypeName = new List<AttackType>() { AttackType.Total };
            List<long> Damage = new List<long>() { 0 };
            List<int> AttemptCount = new List<int>() { 0 };
            List<int> MissCount = new List<int>() { 0 };
            List<int> ParriedCount = new List<int>() { 0 };
            List<int> DodgedCount = new List<int>() { 0 };
            List<int> RipostedCount = new List<int>() { 0 };
            List<int> BlockedCount = new List<int>() { 0 };
            List<int> DefendedCount = new List<int>() { 0 };
            List<int> LandedCount = new List<int>() { 0 };
            List<int> HitCount = new List<int>() { 0 };
            List<int> AbsorbedCount = new List<int>() { 0 };
            List<int> InvulCount = new List<int>() { 0 };
            List<int> StrikethroughCount = new List<int>() { 0 };
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            bool NonEvade = false;

            // Monks and Beastlords get the avoidance chain riposte, block, dodge, parry. Every
            // other class gets riposte, parry, dodge, block. This changes which columns hold which
            // outcome.
            if (tankclass == ClassType.Monk || tankclass == ClassType.Beastlord) {
                NonEvade = true;
            }

            foreach (VelroVel.Damage CurrentDamage in IndividualDefenseList[tanknumber]) {
                int LookupIndex;
                // A type's first entry creates its slot with that entry's damage and one attempt.
                // Later entries add to the slot, so every entry counts exactly once.
                if (!TypeName.Contains(CurrentDamage.AType)) {
                    LookupIndex = TypeName.Count;

                    TypeName.Add(CurrentDamage.AType);
                    Damage.Add(CurrentDamage.Value);
                    AttemptCount.Add(1);
                    MissCount.Add(0);
                    ParriedCount.Add(0);
                    DodgedCount.Add(0);
                    RipostedCount.Add(0);
                    BlockedCount.Add(0);
                    DefendedCount.Add(0);
                    LandedCount.Add(0);
                    HitCount.Add(0);
                    AbsorbedCount.Add(0);
                    InvulCount.Add(0);
                    StrikethroughCount.Add(0);
                }
                else {
                    LookupIndex = TypeName.IndexOf(CurrentDamage.AType);

                    Damage[LookupIndex] += CurrentDamage.Value;
                    AttemptCount[LookupIndex]++;
                }

                // Only the listed defense types change a counter. An entry of any other type
                // counts as an attempt and adds damage but falls into no outcome column.
                switch (CurrentDamage.DType) {
                    case DefenseType.Invulnerable:
                        InvulCount[LookupIndex]++;
                        break;
                    case DefenseType.Hit:
                        LandedCount[LookupIndex]++;
                        HitCount[LookupIndex]++;
                        break;
                    case DefenseType.Miss:
                        MissCount[LookupIndex]++;
                        break;
                    case DefenseType.Riposte:
                        RipostedCount[LookupIndex]++;
                        DefendedCount[LookupIndex]++;
                        break;
                    case DefenseType.Parry:
                        ParriedCount[LookupIndex]++;
                        DefendedCount[LookupIndex]++;
                        break;
                    case DefenseType.Dodge:
                        DodgedCount[LookupIndex]++;
                        DefendedCount[LookupIndex]++;
                        break;
                    case DefenseType.Block:
                        BlockedCount[LookupIndex]++;
                        DefendedCount[LookupIndex]++;
                        break;
                    case DefenseType.Absorbed:
                        AbsorbedCount[LookupIndex]++;
                        LandedCount[LookupIndex]++;
                        break;
                }

                // Strike-throughs are counted alongside whatever defense outcome the entry had.
                if (CurrentDamage.STType == StrikethroughType.Strikethrough) {
                    StrikethroughCount[LookupIndex]++;
                }
            }

            // Slot 0 is still all zeros at this point and is filled only from types other than
            // Bane, DirDmg, DoT and Environmental, so the Total row covers melee-like attacks
            // only. The same four types count as not melee in IsMelee.
            for (int Count = 1; Count < TypeName.Count; Count++) {
                if (TypeName[Count] == AttackType.Bane || TypeName[Count] == AttackType.DirDmg || TypeName[Count] == AttackType.DoT || TypeName[Count] == AttackType.Environmental) {
                    continue;
                }

                Damage[0] += Damage[Count];
                AttemptCount[0] += AttemptCount[Count];
                MissCount[0] += MissCount[Count];
                RipostedCount[0] += RipostedCount[Count];
                ParriedCount[0] += ParriedCount[Count];
                DodgedCount[0] += DodgedCount[Count];
                BlockedCount[0] += BlockedCount[Count];
                DefendedCount[0] += DefendedCount[Count];
                LandedCount[0] += LandedCount[Count];
                AbsorbedCount[0] += AbsorbedCount[Count];
                HitCount[0] += HitCount[Count];
                InvulCount[0] += InvulCount[Count];
                StrikethroughCount[0] += StrikethroughCount[Count];
            }

            // Ratios are fractions from 0 to 1, not percentages. Example with 100 attempts, 0
            // invulnerable and 10 misses: the riposte base is 90, so 5 ripostes give "5/90". With
            // the non-Monk order, 9 parries of the remaining 85 give "9/85", 6 dodges of 76 give
            // "6/76", and 7 blocks of 70 give 0.1.
            for (int Count = 0; Count < TypeName.Count; Count++) {
                System.Data.DataRow NewRow = MainScreen.DT_Breakdown_Tanking.NewRow();
                NewRow[0] = TypeName[Count].ToString();
                NewRow[1] = Damage[Count];
                if (HitCount[Count] > 0) {
                    // long divided by int, so the average hit is truncated. Only Hit entries are
                    // counted as hits here.
                    NewRow[2] = Damage[Count] / HitCount[Count];
                }
                else { NewRow[2] = 0; }
                NewRow[3] = AttemptCount[Count];

                double TempAttempts = AttemptCount[Count];
                NewRow[4] = InvulCount[Count] + "/" + TempAttempts;
                if (TempAttempts > 0) {
                    NewRow[5] = InvulCount[Count] / TempAttempts;
                }
                else { NewRow[5] = 0; }
                double NonInvuls = TempAttempts - InvulCount[Count];

                NewRow[6] = MissCount[Count] + "/" + NonInvuls;
                if (NonInvuls > 0) {
                    NewRow[7] = MissCount[Count] / NonInvuls;
                }
                else { NewRow[7] = 0; }

                double NonMisses = NonInvuls - MissCount[Count];
                NewRow[8] = RipostedCount[Count] + "/" + NonMisses;
                if (NonMisses > 0) {
                    NewRow[9] = RipostedCount[Count] / NonMisses;
                }
                else { NewRow[9] = 0; }

                if (NonEvade) {
                    double NonRipostes = NonMisses - RipostedCount[Count];
                    NewRow[10] = BlockedCount[Count] + "/" + NonRipostes;
                    if (NonRipostes > 0) {
                        NewRow[11] = BlockedCount[Count] / NonRipostes;
                    }
                    else { NewRow[11] = 0; }
                    double NonBlocks = NonRipostes - BlockedCount[Count];
                    NewRow[12] = DodgedCount[Count] + "/" + NonBlocks;
                    if (NonBlocks > 0) {
                        NewRow[13] = DodgedCount[Count] / NonBlocks;
                    }
                    else { NewRow[13] = 0; }
                    double NonDodges = NonBlocks - DodgedCount[Count];
                    NewRow[14] = ParriedCount[Count] + "/" + NonDodges;
                    if (NonDodges > 0) {
                        NewRow[15] = ParriedCount[Count] / NonDodges;
                    }
                    else { NewRow[15] = 0; }
                }
                else {
                    double NonRipostes = NonMisses - RipostedCount[Count];
                    NewRow[10] = ParriedCount[Count] + "/" + NonRipostes;
                    if (NonRipostes > 0) {
                        NewRow[11] = ParriedCount[Count] / NonRipostes;
                    }
                    else { NewRow[11] = 0; }
                    double NonParries = NonRipostes - ParriedCount[Count];
                    NewRow[12] = DodgedCount[Count] + "/" + NonParries;
                    if (NonParries > 0) {
                        NewRow[13] = DodgedCount[Count] / NonParries;
                    }
                    else { NewRow[13] = 0; }
                    double NonDodges = NonParries - DodgedCount[Count];
                    NewRow[14] = BlockedCount[Count] + "/" + NonDodges;
                    if (NonDodges > 0) {
                        NewRow[15] = BlockedCount[Count] / NonDodges;
                    }
                    else { NewRow[15] = 0; }
                }

                // Defended counts ripostes, parries, dodges and blocks against all non-missed,
                // non-invulnerable attempts. With the numbers above that is 27 of 90.
                double NonEvades = NonMisses;
                NewRow[16] = DefendedCount[Count] + "/" + NonEvades;
                if (NonEvades > 0) {
                    NewRow[17] = DefendedCount[Count] / NonEvades;
                }
                else { NewRow[17] = 0; }

                // Absorbed and plain hits share the same base, attempts that were not defended: 63
                // in the example above.
                double NonDefends = NonEvades - DefendedCount[Count];
                NewRow[18] = AbsorbedCount[Count] + "/" + NonDefends;
                if (NonDefends > 0) {
                    NewRow[19] = AbsorbedCount[Count] / NonDefends;
                }
                else { NewRow[19] = 0; }

                double NonAbsorbs = NonDefends;
                NewRow[20] = HitCount[Count] + "/" + NonAbsorbs;
                if (NonAbsorbs > 0) {
                    NewRow[21] = HitCount[Count] / NonAbsorbs;
                }
                else { NewRow[21] = 0; }

                SortableData.Add(NewRow);
            }
            // Sorts by damage, then attempts, both largest first, with Total forced to the top.
            SortableData = Sort_DataRow_List(SortableData, 1, 3, true);
            // Walks from the end toward row 1 and moves the DirDmg, DoT, Environmental and Bane
            // rows to the end, so the melee types sit directly under Total. Row 0, Total, is never
            // visited.
            for (int Count = SortableData.Count - 1; Count > 0; Count--) {
                if (SortableData[Count][0].ToString() == "DirDmg" || SortableData[Count][0].ToString() == "DoT" || SortableData[Count][0].ToString() == "Environmental" || SortableData[Count][0].ToString() == "Bane") {
                    System.Data.DataRow temp = SortableData[Count];
                    SortableData.RemoveAt(Count);
                    SortableData.Add(temp);
                }
            }
            foreach (System.Data.DataRow DataRow in SortableData)
                MainScreen.DT_Breakdown_Tanking.Rows.Add(DataRow);
        }
        public void Breakdown_Tanking_Details(int TankNumber, ClassType CT, AttackType AtkType) { }
        /// <summary>
        /// Returns rows of outcome, count, base and percentage for attacks landing on target
        /// "name", limited to attack type "at" or, for AttackType.Total, to any type. Unlike
        /// Breakdown_Tanking it scans MasterDamageList directly. Its last rows form a histogram of
        /// distinct damage values.
        /// </summary>
        public List<ListViewItem> TankingHitCounts(int name, ClassType playerclass, AttackType at) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();

            List<long> Damage = new List<long>();
            double Attempts = 0, Missed = 0, Riposted = 0, Parried = 0, Dodged = 0, Blocked = 0, Defended = 0, Hits = 0, Absorbed = 0, Invuls = 0, RealHits = 0;
            bool NonEvade = false;

            if (playerclass == ClassType.Monk || playerclass == ClassType.Beastlord)
                NonEvade = true;

            // Collects each distinct nonzero damage value once. With AttackType.Total this
            // excludes DirDmg, DoT and Environmental entries.
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total && CurrentDamage.AType != AttackType.DirDmg && CurrentDamage.AType != AttackType.DoT && CurrentDamage.AType != AttackType.Environmental))
                    if (!Damage.Contains(CurrentDamage.Value) && CurrentDamage.Value != 0)
                        Damage.Add(CurrentDamage.Value);

            // The attempt count uses the same type filter as the histogram. Its base and
            // percentage columns are the count itself and "100%", or "0%" when there were no
            // attempts.
            int Count = 0;
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total && CurrentDamage.AType != AttackType.DirDmg && CurrentDamage.AType != AttackType.DoT && CurrentDamage.AType != AttackType.Environmental))
                    Count++;
            Attempts = Count;
            ReturnList.Add(new ListViewItem("Attempts"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            if (Attempts > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add("100%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            // The outcome counts from here on treat AttackType.Total as any type, without the
            // DirDmg, DoT and Environmental exclusion used for attempts.
            Count = 0;
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Invulnerable)
                    Count++;
            Invuls = Count;
            ReturnList.Add(new ListViewItem("Invulnerable"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add(Attempts.ToString());
            if (Invuls > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / Attempts * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            Count = 0;
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Riposte)
                    Count++;
            Riposted = Count;
            ReturnList.Add(new ListViewItem("Riposted"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls).ToString());
            if (Riposted > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls) * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            // Parry is listed here only for classes other than Monk and Beastlord. For those two,
            // Block takes this place in the chain, so Blocked is counted in exactly one of the two
            // blocks.
            if (!NonEvade) {
                Count = 0;
                foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Parry)
                        Count++;
                Parried = Count;
                ReturnList.Add(new ListViewItem("Parried"));
                ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
                ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted).ToString());
                if (Parried > 0)
                    ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted) * 100, 2).ToString() + "%");
                else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");
            }

            if (NonEvade) {
                Count = 0;
                foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Block)
                        Count++;
                Blocked = Count;
                ReturnList.Add(new ListViewItem("Blocked"));
                ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
                ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted).ToString());
                if (Blocked > 0)
                    ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted) * 100, 2).ToString() + "%");
                else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");
            }

            // The dodge base removes invulnerable hits and ripostes, then parries for most classes
            // or blocks for Monk and Beastlord.
            Count = 0;
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Dodge)
                    Count++;
            Dodged = Count;
            ReturnList.Add(new ListViewItem("Dodged"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            if (!NonEvade) {
                ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted - Parried).ToString());
                if (Dodged > 0)
                    ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted - Parried) * 100, 2).ToString() + "%");
                else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");
            }
            else {
                ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted - Blocked).ToString());
                if (Attempts > 0)
                    ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted - Blocked) * 100, 2).ToString() + "%");
                else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");
            }


            if (!NonEvade) {
                Count = 0;
                foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Block)
                        Count++;
                Blocked = Count;
                ReturnList.Add(new ListViewItem("Blocked"));
                ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
                ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted - Parried - Dodged).ToString());
                if (Blocked > 0)
                    ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted - Parried - Dodged) * 100, 2).ToString() + "%");
                else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");
            }

            // Defended is the sum of the four avoidances, with non-invulnerable attempts as its
            // base.
            Defended = Riposted + Parried + Blocked + Dodged;
            ReturnList.Add(new ListViewItem("Defended"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Defended.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls).ToString());
            if (Defended > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Defended / (Attempts - Invuls) * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            Count = 0;
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Miss)
                    Count++;
            Missed = Count;
            ReturnList.Add(new ListViewItem("Missed"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted - Parried - Dodged - Blocked).ToString());
            if (Missed > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted - Parried - Dodged - Blocked) * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            // Hits are whatever remains after invulnerable hits, avoidances and misses, so any
            // entry of another defense type, such as Absorbed, also counts here.
            Hits = Attempts - Invuls - Riposted - Parried - Dodged - Blocked - Missed;
            ReturnList.Add(new ListViewItem("Hits"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Hits.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls).ToString());
            if (Hits > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Hits / (Attempts - Invuls) * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            // In this view "Absorbed" means a Hit entry with a value of 0. It is not the Absorbed
            // defense type.
            Count = 0;
            foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total) && CurrentDamage.DType == DefenseType.Hit && CurrentDamage.Value == 0)
                    Count++;
            Absorbed = Count;
            ReturnList.Add(new ListViewItem("Absorbed"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add((Attempts - Invuls - Riposted - Parried - Dodged - Blocked - Missed).ToString());
            if (Absorbed > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / (Attempts - Invuls - Riposted - Parried - Dodged - Blocked - Missed) * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            // Real Hits removes those zero-value hits. Its percentage is taken against all
            // attempts, not the chained base.
            RealHits = Attempts - Invuls - Riposted - Parried - Dodged - Blocked - Missed - Absorbed;
            ReturnList.Add(new ListViewItem("Real Hits"));
            ReturnList[ReturnList.Count - 1].SubItems.Add(RealHits.ToString());
            ReturnList[ReturnList.Count - 1].SubItems.Add(Attempts.ToString());
            if (RealHits > 0)
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(RealHits / Attempts * 100, 2).ToString() + "%");
            else ReturnList[ReturnList.Count - 1].SubItems.Add("0%");

            // Emits the distinct damage values in ascending order by repeatedly taking the
            // smallest remaining one. For example 40, 10 and 25 come out as 10, 25, 40. Each row
            // gives that value's count and its share of RealHits.
            while (Damage.Count > 0) {
                long temp = Damage[0];
                foreach (long comp in Damage)
                    if (comp < temp)
                        temp = comp;
                Damage.Remove(temp);

                Count = 0;
                foreach (VelroVel.Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Opponent == name && (CurrentDamage.AType == at || at == AttackType.Total && CurrentDamage.AType != AttackType.DirDmg && CurrentDamage.AType != AttackType.DoT && CurrentDamage.AType != AttackType.Environmental) && CurrentDamage.Value == temp)
                        Count++;
                ReturnList.Add(new ListViewItem(temp.ToString()));
                ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
                ReturnList[ReturnList.Count - 1].SubItems.Add(RealHits.ToString());
                ReturnList[ReturnList.Count - 1].SubItems.Add(Math.Round(Count / RealHits * 100, 2).ToString() + "%");
            }
            return ReturnList;
        }
        #endregion
        #region Overviews
        /// <summary>
        /// Builds the healing overview rows, one per key of IndividualHealerList with key 0 as
        /// Total, then sorts them, sets class and rank, and lets Overview_Assign_Rank add them to
        /// DT_Overview_Healing. The share columns use TotalActual and TotalFull, which are set only
        /// when key 0 is processed, so they rely on key 0, the entry created with the dictionary,
        /// being enumerated first.
        /// </summary>
        public void Overview_Healing() {
            DateTime CurrentTime = MainScreen.CurrentDate;
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            long TotalActual = 0, TotalFull = 0;

            foreach (KeyValuePair<int, List<Heal>> kvp in IndividualHealerList) {
                Dictionary<int, long> Actuals = new Dictionary<int, long>();
                Dictionary<int, long> Fulls = new Dictionary<int, long>();
                long A = 0, F = 0, O = 0;
                int C = 0;
                long Start = 0;
                long End = 0;
                long ActiveTimeSpan = 0;
                decimal ATPM, ATPS, FTPM, FTPS, RRatio, ORatio;
                ATPM = 0;
                ATPS = 0;
                FTPM = 0;
                FTPS = 0;
                RRatio = 0;
                ORatio = 0;
                foreach (Heal CurrentHeal in kvp.Value) {
                    if (Options.HideHealsOnSwarmPets) {
                        if (MainScreen.SwarmPetNumbers.Contains(CurrentHeal.Healee))
                            continue;
                    }
                    // Start and End are this healer's first and last counted heal. Heals skipped
                    // for swarm pets do not widen the span.
                    if (CurrentHeal.Time < Start || Start == 0)
                        Start = CurrentHeal.Time;
                    if (CurrentHeal.Time > End)
                        End = CurrentHeal.Time;

                    A += CurrentHeal.ActualHeal;
                    F += CurrentHeal.FullHeal;
                    O += CurrentHeal.OverHeal;
                    C++;

                    // Per-healee sums of actual and full healing, used only to find the
                    // most-healed target.
                    if (Actuals.ContainsKey(CurrentHeal.Healee)) {
                        Actuals[CurrentHeal.Healee] += CurrentHeal.ActualHeal;
                    }
                    else {
                        Actuals.Add(CurrentHeal.Healee, CurrentHeal.ActualHeal);
                    }

                    if (Fulls.ContainsKey(CurrentHeal.Healee)) {
                        Fulls[CurrentHeal.Healee] += CurrentHeal.FullHeal;
                    }
                    else {
                        Fulls.Add(CurrentHeal.Healee, CurrentHeal.FullHeal);
                    }
                }
                // Inclusive active span of the healer. For key 0 the fight's whole Duration is
                // used instead.
                ActiveTimeSpan = (End - Start) + 1;
                if (kvp.Key == 0) {
                    TotalActual = A;
                    TotalFull = F;
                    ActiveTimeSpan = Duration;
                }

                // Shares are rounded to three decimals before scaling. For example 1234 of 5000
                // gives 0.2468, rounded to 0.247 and shown as 24.7.
                if (TotalActual == 0) {
                    RRatio = 0;
                }
                else {
                    RRatio = Math.Round((decimal)A / TotalActual, 3) * 100;
                }

                if (TotalFull == 0) {
                    ORatio = 0;
                }
                else {
                    ORatio = Math.Round((decimal)F / TotalFull, 3) * 100;
                }

                // The PS columns divide by the healer's own active span. The PM columns divide by
                // the fight's whole Duration. Both are rounded to one decimal.
                ATPS = Math.Round((decimal)A / ActiveTimeSpan, 1);
                ATPM = Math.Round((decimal)A / Duration, 1);
                FTPS = Math.Round((decimal)F / ActiveTimeSpan, 1);
                FTPM = Math.Round((decimal)F / Duration, 1);

                // The most-healed healee by actual healing, or by full healing if nobody received
                // actual healing. A healer with no counted heals gets key 0.
                KeyValuePair<int, long> Healee = Get_Most_Healed_Player(Actuals, Fulls);

                System.Data.DataRow NewRow = MainScreen.DT_Overview_Healing.NewRow();
                NewRow[0] = MainScreen.GetName(kvp.Key);
                NewRow[1] = A;
                NewRow[2] = RRatio;
                NewRow[3] = ATPS;
                NewRow[4] = ATPM;
                NewRow[5] = F;
                NewRow[6] = ORatio;
                NewRow[7] = FTPS;
                NewRow[8] = FTPM;
                NewRow[9] = O;
                NewRow[10] = C;
                NewRow[11] = ActiveTimeSpan;
                NewRow[12] = MainScreen.GetName(Healee.Key);
                NewRow[13] = Healee.Value;

                SortableData.Add(NewRow);
            }

            // Sorts by actual healing, then full healing, both largest first, with Total first.
            SortableData = Sort_DataRow_List(SortableData, 1, 5, true);

            // Column 14 gets the class. Overview_Assign_Rank then numbers the rows and adds them
            // to the table, and the colouring runs last because it reads the grid rows.
            Overview_Assign_Class(SortableData, 14);
            Overview_Assign_Rank(SortableData, "Healing", false);
            Set_Overview_Healing_Colors();

            // On one fixed month and day of MainScreen.CurrentDate the sorted rows also go through
            // the scrambler below. They are the same DataRow objects already added to the table,
            // so the edits show on screen.
            if (CurrentTime.Month == 4 && CurrentTime.Day == 1) {
                April_Fools_2019(SortableData, 14);
            }
        }
        /// <summary>
        /// Returns the entry with the largest actual healing. Ties keep the first entry found, and
        /// a value must be above 0 to win. If no actual healing was positive, the key is still 0
        /// and full healing is searched instead. For example actuals {5: 0, 7: 0} with fulls {5:
        /// 300, 7: 900} return (7, 900). With nothing positive at all it returns (0, 0).
        /// </summary>
        private KeyValuePair<int, long> Get_Most_Healed_Player(Dictionary<int, long> actualheals, Dictionary<int, long> fullheals) {
            KeyValuePair<int, long> Healee = new KeyValuePair<int, long>(0, 0);
            foreach (KeyValuePair<int, long> Kvp in actualheals) {
                if (Kvp.Value > Healee.Value) {
                    Healee = Kvp;
                }
            }
            if (Healee.Key == 0) {
                foreach (KeyValuePair<int, long> Kvp in fullheals) {
                    if (Kvp.Value > Healee.Value) {
                        Healee = Kvp;
                    }
                }
            }
            return Healee;
        }
        /// <summary>
        /// Colours red the first grid row whose name cell equals MainScreen.Player. It reads the
        /// grid at each DataTable row index, so it expects the grid to have a row for each table
        /// row at the same index.
        /// </summary>
        private void Set_Overview_Healing_Colors() {
            for (int Count = 0; Count < MainScreen.DT_Overview_Healing.Rows.Count; Count++) {
                if (MainScreen.DGV_Overview_Healing.Rows[Count].Cells[0].Value.ToString() == MainScreen.Player) {
                    MainScreen.DGV_Overview_Healing.Rows[Count].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    break;
                }
            }
        }
        /// <summary>
        /// Builds the damage overview, either per number from IndividualQDPS or with pets merged
        /// into owners from CombinedQDPS, plus a Total row for the Opponent. Rows are sorted, given
        /// classes and ranks, and added to the matching DataTable by Overview_Assign_Rank.
        /// </summary>
        public void Overview_Damage(bool CombinePets) {
            DateTime CurrentTime = MainScreen.CurrentDate;
            List<System.Data.DataRow> SortableData = new List<System.Data.DataRow>();
            int CheckKillshot = SlainBy;

            // When pets are combined, the killing number is translated to its combined number so
            // it matches the merged rows. Pets are checked before owners.
            if (CombinePets) {
                if (PetList.Contains(SlainBy)) {
                    CheckKillshot = CombinedNameList[PetList.IndexOf(SlainBy)];
                }
                else if (OwnerList.Contains(SlainBy)) {
                    CheckKillshot = CombinedNameList[OwnerList.IndexOf(SlainBy)];
                }
            }

            System.Data.DataRow NewRow;
            if (CombinePets)
                NewRow = MainScreen.DT_Overview_Damage_Combined.NewRow();
            else
                NewRow = MainScreen.DT_Overview_Damage_Individual.NewRow();
            // The Total row describes the Opponent: damage taken, 100 percent, the fight Duration,
            // damage per second, player hit count, its largest hit taken, and damage and largest
            // hit it dealt. Column 13, the rank, is overwritten later.
            NewRow[0] = "Total";
            NewRow[1] = OpponentQDPS.DamageTaken;
            NewRow[2] = 100;
            NewRow[3] = Duration;
            // DamageTaken divided by the long Duration is integer division, truncated. For example
            // 120000 over 61 seconds gives 1967. Columns 4 and 5 hold the same value for Total.
            NewRow[4] = (OpponentQDPS.DamageTaken / Duration);
            NewRow[5] = (OpponentQDPS.DamageTaken / Duration);
            NewRow[6] = PlayerHits;
            NewRow[7] = OpponentQDPS.MaxHitTaken;
            // Average damage per player hit, 0 when no player hit landed.
            NewRow[8] = PlayerHits > 0 ? (OpponentQDPS.DamageTaken / PlayerHits) : 0;
            NewRow[9] = OpponentQDPS.DamageDealt;
            NewRow[10] = OpponentQDPS.MaxHitDealt;
            NewRow[11] = "";
            NewRow[12] = "";
            NewRow[13] = 0;
            SortableData.Add(NewRow);
            if (CombinePets) {
                foreach (QuickDPS Q in CombinedQDPS.Values) {
                    System.Data.DataRow Row = Overview_Damage_Calculate_Data(Q, true, CheckKillshot);
                    SortableData.Add(Row);
                }
            }
            else {
                foreach (QuickDPS Q in IndividualQDPS.Values) {
                    System.Data.DataRow Row = Overview_Damage_Calculate_Data(Q, false, CheckKillshot);
                    SortableData.Add(Row);
                }
            }
            // Sorts by damage, then the DPS column, both largest first, with Total first. Column
            // 12 then gets the class and column 13 the rank.
            SortableData = Sort_DataRow_List(SortableData, 1, 4, true);
            Overview_Assign_Class(SortableData, 12);
            Overview_Assign_Rank(SortableData, "Damage", CombinePets);

            if (CurrentTime.Month == 4 && CurrentTime.Day == 1) {
                April_Fools_2019(SortableData, 12);
            }
        }
        /// <summary>
        /// Builds one overview row from one QuickDPS: damage dealt and its share of everything the
        /// Opponent took, own duration and DPS, DPS over the whole fight, hit count, largest and
        /// average hit, damage and largest hit taken, and special abilities used during the fight.
        /// </summary>
        private System.Data.DataRow Overview_Damage_Calculate_Data(QuickDPS Q, bool CombinePets, int CheckKillshot) {
            System.Data.DataRow NewRow;
            if (CombinePets)
                NewRow = MainScreen.DT_Overview_Damage_Combined.NewRow();
            else
                NewRow = MainScreen.DT_Overview_Damage_Individual.NewRow();

            // The share of the Opponent's damage taken, in percent, rounded to two decimals. For
            // example 30000 of 120000 gives 25.
            float HitPct = (float)Math.Round((float)Q.DamageDealt / OpponentQDPS.DamageTaken * 100, 2);
            long AverageHit = 0;
            // Average hit, truncated, or 0 when no hits were dealt.
            if (Q.HitsDealtCount > 0) {
                AverageHit = (Q.DamageDealt / Q.HitsDealtCount);
            }
            string CurrentPlayer = MainScreen.GetName(Q.player);

            NewRow[0] = CurrentPlayer;
            NewRow[1] = Q.DamageDealt;
            NewRow[2] = HitPct;
            NewRow[3] = Q.Duration;
            NewRow[4] = Q.PlayerDPS;
            // Column 4 is the player's own DPS from QuickDPS. Column 5 divides damage by the whole
            // fight Duration, so players active for part of the fight show less here.
            NewRow[5] = (Q.DamageDealt / Duration);
            NewRow[6] = Q.HitsDealtCount;
            NewRow[7] = Q.MaxHitDealt;
            NewRow[8] = AverageHit;
            NewRow[9] = Q.DamageTaken;
            NewRow[10] = Q.MaxHitTaken;

            // Gathers the SpecialAbilities labels of this number's spells with a Special outcome,
            // cast from SpellStart to End, joined by single spaces. Spells without a label in
            // SpecialAbilities are skipped.
            string SpecialOutcomes = "";
            if (!CurrentPlayer.Equals("Total")) {
                foreach (Spell Spell in GetPlayerSpells(Q.player)) {
                    if (Spell.CastTime >= SpellStart && Spell.CastTime <= End) {
                        if (Spell.Outcome == SpellOutcome.Special) {
                            MainScreen.SpecialAbilities.TryGetValue(Spell.SpellName, out string LookupValue);
                            if (LookupValue != null) {
                                SpecialOutcomes = SpecialOutcomes + LookupValue + " ";
                            }
                        }
                    }
                }
                SpecialOutcomes = SpecialOutcomes.TrimEnd(' ');
            }
            NewRow[11] = SpecialOutcomes;
            return NewRow;
        }
        /// <summary>
        /// Random makeover of the sorted overview rows, chosen with even odds from R.Next(0, 100).
        /// Values 0 to 49 replace each row's class column with a nickname chosen by class, or keep
        /// the class name for other classes, and shuffle the letters of the lower-cased name before
        /// upper-casing the first. Values 50 to 99 hand out the rows' names and matching classes in
        /// a random permutation.
        /// </summary>
        private void April_Fools_2019(List<System.Data.DataRow> DR, int ColumnNumber) {
            System.Random R = new System.Random();
            int Judge = R.Next(0, 100);
            List<int> Names = new List<int>();

            // The class is read from Num2Class through the number of the row's name before that
            // name is shuffled. Rows whose number is not in Num2Class keep their class column.
            if (Judge <= 49) {
                foreach (System.Data.DataRow Row in DR) {
                    string PlayerName = Row[0].ToString();
                    int PlayerNumber = MainScreen.GetNumber(PlayerName);
                    Names.Add(PlayerNumber);
                    if (MainScreen.Num2Class.ContainsKey(PlayerNumber)) {
                        switch (MainScreen.Num2Class[PlayerNumber].ToString()) {
                            case "Warrior":
                                Row[ColumnNumber] = "NotKnight";
                                break;
                            case "Cleric":
                                Row[ColumnNumber] = "AFKKids";
                                break;
                            case "Paladin":
                                Row[ColumnNumber] = "ForeverAlone";
                                break;
                            case "Ranger":
                                Row[ColumnNumber] = "HeadshotBot";
                                break;
                            case "ShadowKnight":
                                Row[ColumnNumber] = "GodMode";
                                break;
                            case "Druid":
                                Row[ColumnNumber] = "ForageBot";
                                break;
                            case "Monk":
                                Row[ColumnNumber] = "TryHard";
                                break;
                            case "Bard":
                                Row[ColumnNumber] = "WorkingAsIntended";
                                break;
                            case "Rogue":
                                Row[ColumnNumber] = "EternalSeptember";
                                break;
                            case "Shaman":
                                Row[ColumnNumber] = "NeverBuff";
                                break;
                            case "Necromancer":
                                Row[ColumnNumber] = "Decepticon";
                                break;
                            case "Wizard":
                                Row[ColumnNumber] = "NotMelee";
                                break;
                            case "Magician":
                                Row[ColumnNumber] = "Wizard+pets";
                                break;
                            case "Enchanter":
                                Row[ColumnNumber] = "NecroWizard";
                                break;
                            case "Beastlord":
                                Row[ColumnNumber] = "Abomination";
                                break;
                            case "Berserker":
                                Row[ColumnNumber] = "NeverNerfed";
                                break;
                            default:
                                Row[ColumnNumber] = MainScreen.Num2Class[PlayerNumber].ToString();
                                break;
                        }
                    }
                    Row[0] = MainScreen.UpperFirst(Shuffle(PlayerName.ToLower()));
                }
            }
            else if (Judge >= 50) {
                // The numbers are collected first and each row then draws one without replacement.
                // Every name appears exactly once, always paired with its own class.
                foreach (System.Data.DataRow Row in DR) {
                    Names.Add(MainScreen.GetNumber(Row[0].ToString()));
                }
                foreach (System.Data.DataRow Row in DR) {
                    Judge = R.Next(0, Names.Count);
                    Row[0] = MainScreen.GetName(Names[Judge]);
                    Row[ColumnNumber] = MainScreen.GetClass(Names[Judge]);
                    Names.RemoveAt(Judge);
                }
            }
        }
        /// <summary>
        /// Fisher-Yates shuffle of the characters. Each position n, from the end, swaps with a
        /// random index from 0 to n, which gives every permutation equal odds.
        /// </summary>
        public static string Shuffle(string str) {
            char[] array = str.ToCharArray();
            System.Random rng = new System.Random();
            int n = array.Length;
            while (n > 1) {
                n--;
                int k = rng.Next(n + 1);
                char value = array[k];
                array[k] = array[n];
                array[n] = value;
            }

            return new string(array);
        }
        /// <summary>
        /// Sorts DR in place, largest first, by PrimarySortColumn and then SecondarySortColumn.
        /// Both are read through Convert.ToInt64, so decimal and float columns are compared after
        /// rounding to whole numbers. With CheckTotal set, the "Total" row is then moved to the
        /// top. The list returned is the same list that was passed in.
        /// </summary>
        public List<System.Data.DataRow> Sort_DataRow_List(List<System.Data.DataRow> DR, int PrimarySortColumn, int SecondarySortColumn, bool CheckTotal) {
            DR.Sort((x, y) => {
                int result = Convert.ToInt64(y[PrimarySortColumn]).CompareTo(Convert.ToInt64(x[PrimarySortColumn]));
                if (result != 0) {
                    return result;
                }
                else {
                    return Convert.ToInt64(y[SecondarySortColumn]).CompareTo(Convert.ToInt64(x[SecondarySortColumn]));
                }
            });

            if (CheckTotal) {
                DR = Check_If_Total_First(DR);
            }

            return DR;
        }
        /// <summary>
        /// Moves the first row named "Total" to index 0, keeping the others in order. A list
        /// already starting with Total is left as is. The list must hold at least one row, because
        /// DR[0] is read first.
        /// </summary>
        private List<System.Data.DataRow> Check_If_Total_First(List<System.Data.DataRow> DR) {
            if (DR[0][0].ToString() != "Total") {
                System.Data.DataRow temp;
                for (int i = 0; i < DR.Count; i++) {
                    if (DR[i][0].ToString() == "Total") {
                        temp = DR[i];
                        DR.RemoveAt(i);
                        DR.Insert(0, temp);
                        break;
                    }
                }
            }
            return DR;
        }
        /// <summary>
        /// Fills the class column from Num2Class, or with an empty string, for every row except
        /// index 0, which is Total after sorting. The " + pets" suffix, 7 characters, is removed
        /// before the name is looked up.
        /// </summary>
        private void Overview_Assign_Class(List<System.Data.DataRow> DR, int ColumnNumber) {
            for (int Count = 1; Count < DR.Count; Count++) {
                string Name = DR[Count][0].ToString();
                if (Name.EndsWith(" + pets")) {
                    Name = Name.Substring(0, Name.Length - 7);
                }
                int Number = MainScreen.GetNumber(Name);
                if (MainScreen.Num2Class.ContainsKey(Number)) {
                    DR[Count][ColumnNumber] = MainScreen.Num2Class[Number].ToString();
                }
                else {
                    DR[Count][ColumnNumber] = "";
                }
                // Pet rows get the owner's name appended in brackets, except for names ending in
                // "`s warder", "`s pet" or "`s ward", which already carry the owner. The name
                // written back is the stripped name, so a combined row loses its " + pets" suffix
                // when it is a listed pet.
                if (PetList.Contains(Number) && (!Name.EndsWith("`s warder") && !Name.EndsWith("`s pet") && !Name.EndsWith("`s ward"))) {
                    DR[Count][0] = Name + " (" + MainScreen.GetName(OwnerList[PetList.IndexOf(Number)]) + ")";
                }
            }
        }
        /// <summary>
        /// Writes each row's index in the sorted list into the rank column, 13 for damage and 15
        /// for healing, and adds the row to its DataTable. Total, at index 0, gets rank 0. Rows
        /// skipped by the option keep their index slot, so shown ranks can skip numbers.
        /// </summary>
        private void Overview_Assign_Rank(List<System.Data.DataRow> DR, string OverviewType, bool CombinePets) {
            if (OverviewType == "Damage") {
                for (int Count = 0; Count < DR.Count; Count++) {
                    int Number = MainScreen.GetNumber(DR[Count][0].ToString());
                    // With Options.DontShowNoDamagePlayers set, damage rows with zero damage are
                    // not added to the table at all.
                    if (Options.DontShowNoDamagePlayers) {
                        if (Convert.ToInt64(DR[Count][1]) == 0) {
                            continue;
                        }
                        else {
                            DR[Count][13] = Count;
                            if (CombinePets) {
                                MainScreen.DT_Overview_Damage_Combined.Rows.Add(DR[Count]);
                            }
                            else {
                                MainScreen.DT_Overview_Damage_Individual.Rows.Add(DR[Count]);
                            }
                        }
                    }
                    else {
                        DR[Count][13] = Count;
                        if (CombinePets) {
                            MainScreen.DT_Overview_Damage_Combined.Rows.Add(DR[Count]);
                        }
                        else {
                            MainScreen.DT_Overview_Damage_Individual.Rows.Add(DR[Count]);
                        }
                    }
                }
            }
            else if (OverviewType == "Healing") {
                for (int Count = 0; Count < DR.Count; Count++) {
                    int Number = MainScreen.GetNumber(DR[Count][0].ToString());
                    // A healing row is hidden only when both its actual healing and its full
                    // healing are zero.
                    if (Options.DontShowNoDamagePlayers) {
                        if (Convert.ToInt64(DR[Count][1]) == 0 && Convert.ToInt64(DR[Count][5]) == 0) {
                            continue;
                        }
                        else {
                            DR[Count][15] = Count;
                            MainScreen.DT_Overview_Healing.Rows.Add(DR[Count]);
                        }
                    }
                    else {
                        DR[Count][15] = Count;
                        MainScreen.DT_Overview_Healing.Rows.Add(DR[Count]);
                    }
                }
            }
        }
        public void Overview_Tanking() { }
        #endregion
        #endregion

        public void SetFightTime(long Time) {
            // The first timed entry (Duration still 0) always sets Start, even when its time is
            // later than the default. Spells are then collected from
            // Options.AddSpellsBeforeFightStart seconds before that.
            if (Time < Start || Duration == 0) {
                Start = Time;
                SpellStart = Start - Options.AddSpellsBeforeFightStart;
            }
            if (Time > End)
                End = Time;
            // Inclusive span: Start 100 and End 160 give a Duration of 61.
            Duration = End - Start + 1;
        }
        /// <summary>
        /// Stores one damage entry and updates every tally it touches. Direction decides the
        /// routing: entries from neither the Opponent nor attacker 1 count as player damage, and
        /// all others go to the defense side keyed by target. The fight-start mode can drop entries
        /// until the fight has begun.
        /// </summary>
        public void AddDamage(Damage CurrentDamage) {
            // The start mode applies only while MasterDamageList is empty. Once one entry has been
            // stored, every later entry passes. Dropped entries reach no list and move no time
            // window.
            switch (Options.FightStartMode) {
                case "First PC Damage":
                    // "First PC Damage" ignores hits by the Opponent until the first other entry
                    // arrives. "First Player Damage" ignores everything until
                    // MainScreen.PlayerNumber deals damage.
                    if (MasterDamageList.Count == 0 && CurrentDamage.Attacker == Opponent) {
                        return;
                    }
                    break;
                case "First Player Damage":
                    if (MasterDamageList.Count == 0 && CurrentDamage.Attacker != MainScreen.PlayerNumber) {
                        return;
                    }
                    break;
                case "First Damage":
                    break;
                // Any other mode value is reset in Options to "First Damage", and the current
                // entry is accepted.
                default:
                    Options.FightStartMode = "First Damage";
                    break;
            }

            // Fight time is only updated when the second changes. Entries from attacker 1 never
            // move Start or End, nor mark their second as done.
            if (CurrentDamage.Time != LastTimeIndex && CurrentDamage.Attacker != 1) {
                SetFightTime(CurrentDamage.Time);
                LastTimeIndex = CurrentDamage.Time;
            }

            MasterDamageList.Add(CurrentDamage);

            // Player-side entry: the attacker joins Participants only if tracked, the entry goes
            // into key 0 and the attacker's own list, and PlayerStats counts it even when its
            // value is 0.
            if (CurrentDamage.Attacker != Opponent && CurrentDamage.Attacker != 1) {
                if (MainScreen.TrackedPlayerNumbers.Contains(CurrentDamage.Attacker))
                    if (!Participants.Contains(CurrentDamage.Attacker))
                        Participants.Add(CurrentDamage.Attacker);
                IndividualDamageList[0].Add(CurrentDamage);
                if (IndividualDamageList.ContainsKey(CurrentDamage.Attacker)) {
                    IndividualDamageList[CurrentDamage.Attacker].Add(CurrentDamage);
                }
                else {
                    IndividualDamageList.Add(CurrentDamage.Attacker, new List<Damage>() { CurrentDamage });
                }
                CalculatePlayerStats(CurrentDamage);
                // Only positive values move hit counts and QuickDPS: the Opponent's damage taken,
                // the attacker's own tally, and the tally of the attacker's combined number,
                // created on first use.
                if (CurrentDamage.Value > 0) {
                    PlayerHits++;
                    OpponentQDPS.AddDamageTaken(CurrentDamage.Value, CurrentDamage.Time, true);
                    if (IndividualQDPS.ContainsKey(CurrentDamage.Attacker))
                        IndividualQDPS[CurrentDamage.Attacker].AddDamageDealt(CurrentDamage.Value, CurrentDamage.Time);
                    else {
                        IndividualQDPS.Add(CurrentDamage.Attacker, new QuickDPS(CurrentDamage.Attacker));
                        IndividualQDPS[CurrentDamage.Attacker].AddDamageDealt(CurrentDamage.Value, CurrentDamage.Time);
                    }
                    // GetCombinedNumber returns the player's own number when no pet link exists,
                    // so an unlinked player gets a CombinedQDPS entry under that number. SetOwners
                    // and AddOwner later fold such entries into the combined one.
                    int CombinedNumber = GetCombinedNumber(CurrentDamage.Attacker, true);
                    if (CombinedQDPS.ContainsKey(CombinedNumber)) {
                        CombinedQDPS[CombinedNumber].AddDamageDealt(CurrentDamage.Value, CurrentDamage.Time);
                    }
                    else {
                        CombinedQDPS.Add(CombinedNumber, new QuickDPS(CombinedNumber));
                        CombinedQDPS[CombinedNumber].AddDamageDealt(CurrentDamage.Value, CurrentDamage.Time);
                    }
                }
            }
            else {
                // Defense-side entry, from the Opponent or from attacker 1. It is stored under key
                // 0 and under the damaged target, whatever its value.
                IndividualDefenseList[0].Add(CurrentDamage);
                if (IndividualDefenseList.ContainsKey(CurrentDamage.Opponent)) {
                    IndividualDefenseList[CurrentDamage.Opponent].Add(CurrentDamage);
                }
                else {
                    IndividualDefenseList.Add(CurrentDamage.Opponent, new List<Damage>() { CurrentDamage });
                }
                // Positive entries add to the Opponent's damage dealt and to the target's damage
                // taken, individual and combined. IsMelee tells QuickDPS whether the hit was
                // melee.
                if (CurrentDamage.Value > 0 && CurrentDamage.Attacker != 1) {
                    if (CurrentDamage.Attacker != 1) {
                        OpponentQDPS.AddDamageDealt(CurrentDamage.Value, CurrentDamage.Time);
                    }
                    if (IndividualQDPS.ContainsKey(CurrentDamage.Opponent))
                        IndividualQDPS[CurrentDamage.Opponent].AddDamageTaken(CurrentDamage.Value, CurrentDamage.Time, this.IsMelee(CurrentDamage));
                    else {
                        IndividualQDPS.Add(CurrentDamage.Opponent, new QuickDPS(CurrentDamage.Opponent));
                        IndividualQDPS[CurrentDamage.Opponent].AddDamageTaken(CurrentDamage.Value, CurrentDamage.Time, this.IsMelee(CurrentDamage));
                    }
                    int CombinedNumber = GetCombinedNumber(CurrentDamage.Opponent, true);
                    if (CombinedQDPS.ContainsKey(CombinedNumber)) {
                        CombinedQDPS[CombinedNumber].AddDamageTaken(CurrentDamage.Value, CurrentDamage.Time, this.IsMelee(CurrentDamage));
                    }
                    else {
                        CombinedQDPS.Add(CombinedNumber, new QuickDPS(CombinedNumber));
                        CombinedQDPS[CombinedNumber].AddDamageTaken(CurrentDamage.Value, CurrentDamage.Time, this.IsMelee(CurrentDamage));
                    }
                }
            }
            // TotalPCDPS is integer division. Duration stays 0 while only attacker 1 entries
            // are in.
            if (Duration > 0)
                TotalPCDPS = OpponentQDPS.DamageTaken / Duration;
        }
        /// <summary>
        /// Stores a spell in the master set and under its caster, creating the caster's list on
        /// first use. No time check applies, so CasterByTime and the overview filter by CastTime
        /// themselves.
        /// </summary>
        public void AddSpell(Spell CurrentSpell) {
            MasterSpellList.Add(CurrentSpell);
            if (IndividualSpellList.ContainsKey(CurrentSpell.Caster))
                IndividualSpellList[CurrentSpell.Caster].Add(CurrentSpell);
            else {
                IndividualSpellList.Add(CurrentSpell.Caster, new List<Spell>());
                IndividualSpellList[CurrentSpell.Caster].Add(CurrentSpell);
            }
        }
        /// <summary>
        /// Empties both spell collections together, so the per-caster lists never point to spells
        /// no longer in the master set.
        /// </summary>
        public void ClearSpells() {
            MasterSpellList.Clear();
            IndividualSpellList.Clear();
        }
        /// <summary>
        /// Stores a heal in the master set and under its healer and its healee, creating their
        /// lists on first use. Key 0 lists collect heals not cast by, or not received by, the
        /// Opponent.
        /// </summary>
        public void AddHeal(Heal CurrentHeal) {
            MasterHealList.Add(CurrentHeal);
            if (CurrentHeal.Healer != Opponent) {
                IndividualHealerList[0].Add(CurrentHeal);
                // A tracked healer joins Participants only when the healee is tracked and already
                // a participant, so healing alone never brings a first participant into the fight.
                if (MainScreen.TrackedPlayerNumbers.Contains(CurrentHeal.Healer)) {
                    if (MainScreen.TrackedPlayerNumbers.Contains(CurrentHeal.Healee)) {
                        if (Participants.Contains(CurrentHeal.Healee)) {
                            if (!Participants.Contains(CurrentHeal.Healer)) {
                                Participants.Add(CurrentHeal.Healer);
                            }
                        }
                    }
                }
            }
            if (CurrentHeal.Healee != Opponent) {
                IndividualHealeeList[0].Add(CurrentHeal);
            }
            if (IndividualHealerList.ContainsKey(CurrentHeal.Healer))
                IndividualHealerList[CurrentHeal.Healer].Add(CurrentHeal);
            else {
                IndividualHealerList.Add(CurrentHeal.Healer, new List<Heal>());
                IndividualHealerList[CurrentHeal.Healer].Add(CurrentHeal);
            }
            if (IndividualHealeeList.ContainsKey(CurrentHeal.Healee))
                IndividualHealeeList[CurrentHeal.Healee].Add(CurrentHeal);
            else {
                IndividualHealeeList.Add(CurrentHeal.Healee, new List<Heal>());
                IndividualHealeeList[CurrentHeal.Healee].Add(CurrentHeal);
            }
        }
        public void AddFlurry(Flurry flurry) { FlurryList.Add(flurry); }
        public void AddStrikeThrough(StrikeThrough strikethrough) { StrikeThroughList.Add(strikethrough); }
        /// <summary>
        /// Links each new pet in petlist to the owner and combined number at the same index of
        /// ownerlist and combinednamelist, so the three lists must line up. Pets already linked, or
        /// with no entry in either damage dictionary, are skipped. Each link merges the pet's tally
        /// into the combined QuickDPS and drops any separate combined entries under the pet's or
        /// the owner's own number.
        /// </summary>
        public void SetOwners(List<int> petlist, List<int> ownerlist, List<int> combinednamelist) {
            foreach (int Pet in petlist) {
                if (!PetList.Contains(Pet)) {
                    if (IndividualDamageList.ContainsKey(Pet) || IndividualDefenseList.ContainsKey(Pet)) {
                        PetList.Add(Pet);
                        int Owner = ownerlist[petlist.IndexOf(Pet)];
                        OwnerList.Add(Owner);
                        int CType = combinednamelist[petlist.IndexOf(Pet)];
                        CombinedNameList.Add(CType);
                        // Now we're going to handle combining the Qdps
                        if (!CombinedQDPS.ContainsKey(CType)) {
                            CombinedQDPS.Add(CType, new QuickDPS(CType));
                            QuickDPS Start = null, End = null;
                            if (IndividualQDPS.ContainsKey(Pet))
                                Start = IndividualQDPS[Pet];
                            if (IndividualQDPS.ContainsKey(Owner))
                                End = IndividualQDPS[Owner];
                            CombinedQDPS[CType].Combine(End, Start);
                        }
                        else {
                            QuickDPS Start = null, End = null;
                            if (IndividualQDPS.ContainsKey(Pet))
                                Start = IndividualQDPS[Pet];
                            End = CombinedQDPS[CType];
                            CombinedQDPS[CType].Combine(End, Start);
                        }
                        // Removes entries that AddDamage created under the pet's or owner's own
                        // number before the link existed, so their damage is not counted twice in
                        // the combined view.
                        if (CombinedQDPS.ContainsKey(Pet)) {
                            CombinedQDPS.Remove(Pet);
                        }
                        if (CombinedQDPS.ContainsKey(Owner)) {
                            CombinedQDPS.Remove(Owner);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Links a single pet to an owner with the same rules as SetOwners. CombineFights relies on
        /// the pet-has-entries check, which is why it replays damage before calling this.
        /// </summary>
        public void AddOwner(int Pet, int Owner, int CombinedName) {
            if (!PetList.Contains(Pet)) {
                if (IndividualDamageList.ContainsKey(Pet) || IndividualDefenseList.ContainsKey(Pet)) {
                    PetList.Add(Pet);
                    OwnerList.Add(Owner);
                    CombinedNameList.Add(CombinedName);
                    // Now we're going to handle combining the Qdps
                    if (!CombinedQDPS.ContainsKey(CombinedName)) {
                        CombinedQDPS.Add(CombinedName, new QuickDPS(CombinedName));
                        QuickDPS Start = null, End = null;
                        if (IndividualQDPS.ContainsKey(Pet))
                            Start = IndividualQDPS[Pet];
                        if (IndividualQDPS.ContainsKey(Owner))
                            End = IndividualQDPS[Owner];
                        CombinedQDPS[CombinedName].Combine(End, Start);
                    }
                    else {
                        QuickDPS Start = null, End = null;
                        if (IndividualQDPS.ContainsKey(Pet))
                            Start = IndividualQDPS[Pet];
                        End = CombinedQDPS[CombinedName];
                        CombinedQDPS[CombinedName].Combine(End, Start);
                    }
                    if (CombinedQDPS.ContainsKey(Pet)) {
                        CombinedQDPS.Remove(Pet);
                    }
                    if (CombinedQDPS.ContainsKey(Owner)) {
                        CombinedQDPS.Remove(Owner);
                    }
                }
            }
        }
        /// <summary>
        /// Every attack type counts as melee except DirDmg, DoT, Environmental and Bane. AddDamage
        /// passes the result to QuickDPS.AddDamageTaken.
        /// </summary>
        public bool IsMelee(Damage CurrentDamage) {
            bool Melee = true;
            if (CurrentDamage.AType == AttackType.DirDmg || CurrentDamage.AType == AttackType.DoT || CurrentDamage.AType == AttackType.Environmental || CurrentDamage.AType == AttackType.Bane) {
                Melee = false;
            }
            return Melee;
        }
        /// <summary>
        /// Returns the numbers for a role. "Attackers" lists numbers whose QuickDPS dealt positive
        /// damage. "Healers", "Healees" and "Tanks" list the keys of the matching dictionary, so
        /// they include the aggregate key 0. Any other text returns an empty list.
        /// </summary>
        public List<int> Get_Players(string type) {
            List<int> ReturnList = new List<int>();
            switch (type) {
                case "Attackers":
                    foreach (int APlayer in IndividualQDPS.Keys) {
                        if (IndividualQDPS[APlayer].DamageDealt > 0) {
                            ReturnList.Add(APlayer);
                        }
                    }
                    break;
                case "Healers":
                    foreach (KeyValuePair<int, List<Heal>> kvp in IndividualHealerList) {
                        if (!ReturnList.Contains(kvp.Key)) {
                            ReturnList.Add(kvp.Key);
                        }
                    }
                    break;
                case "Healees":
                    foreach (KeyValuePair<int, List<Heal>> kvp in IndividualHealeeList) {
                        if (!ReturnList.Contains(kvp.Key)) {
                            ReturnList.Add(kvp.Key);
                        }
                    }
                    break;
                case "Tanks":
                    foreach (KeyValuePair<int, List<Damage>> kvp in IndividualDefenseList) {
                        if (!ReturnList.Contains(kvp.Key)) {
                            ReturnList.Add(kvp.Key);
                        }
                    }
                    break;
                default:
                    break;
            }
            return ReturnList;
        }
        /// <summary>
        /// Returns the caster's stored list itself, not a copy, so callers that sort or change it
        /// change this fight's data. An unknown caster gets a new empty list.
        /// </summary>
        public List<Spell> GetPlayerSpells(int player) {
            List<Spell> ReturnList = new List<Spell>();
            if (IndividualSpellList.ContainsKey(player))
                ReturnList = IndividualSpellList[player];
            return ReturnList;
        }
        /// <summary>
        /// Maps a pet or an owner to the combined number recorded at the same index of the parallel
        /// lists, pets checked first. Other numbers, and every number when ShowPets is false, are
        /// returned unchanged.
        /// </summary>
        private int GetCombinedNumber(int player, bool ShowPets) {
            if (ShowPets) {
                if (PetList.Contains(player))
                    player = CombinedNameList[PetList.IndexOf(player)];
                else if (OwnerList.Contains(player))
                    player = CombinedNameList[OwnerList.IndexOf(player)];
            }
            return player;
        }
        /// <summary>
        /// Each damage entry is counted under the all-attackers key 0 and under its own attacker,
        /// both for its type and for AttackType.Total.
        /// </summary>
        public void CalculatePlayerStats(Damage CurrentDamage) {
            this.CalculateTotalPlayerStats(CurrentDamage);
            this.CalculateIndividualPlayerStats(CurrentDamage);
        }
        public void CalculateTotalPlayerStats(Damage CurrentDamage) {
            PlayerStats[0][AttackType.Total].CountDamage(CurrentDamage);
            if (PlayerStats[0].ContainsKey(CurrentDamage.AType))
                PlayerStats[0][CurrentDamage.AType].CountDamage(CurrentDamage);
            else {
                PlayerStats[0].Add(CurrentDamage.AType, new FightStuff());
                PlayerStats[0][CurrentDamage.AType].CountDamage(CurrentDamage);
            }
        }
        /// <summary>
        /// A new attacker starts with a Total entry, and the entry's own type is added right after.
        /// If that type is itself AttackType.Total, Add throws because the key already exists.
        /// </summary>
        public void CalculateIndividualPlayerStats(Damage CurrentDamage) {
            if (PlayerStats.ContainsKey(CurrentDamage.Attacker)) {
                PlayerStats[CurrentDamage.Attacker][AttackType.Total].CountDamage(CurrentDamage);
                if (PlayerStats[CurrentDamage.Attacker].ContainsKey(CurrentDamage.AType))
                    PlayerStats[CurrentDamage.Attacker][CurrentDamage.AType].CountDamage(CurrentDamage);
                else {
                    PlayerStats[CurrentDamage.Attacker].Add(CurrentDamage.AType, new FightStuff());
                    PlayerStats[CurrentDamage.Attacker][CurrentDamage.AType].CountDamage(CurrentDamage);
                }
            }
            else {
                PlayerStats.Add(CurrentDamage.Attacker, new Dictionary<AttackType, FightStuff>() { { AttackType.Total, new FightStuff() } });
                PlayerStats[CurrentDamage.Attacker][AttackType.Total].CountDamage(CurrentDamage);
                PlayerStats[CurrentDamage.Attacker].Add(CurrentDamage.AType, new FightStuff());
                PlayerStats[CurrentDamage.Attacker][CurrentDamage.AType].CountDamage(CurrentDamage);
            }
        }

        /// <summary>
        /// Lists "Total Melee" followed by each attack type received by target "name", in the order
        /// first seen. The number must be a key of IndividualDefenseList.
        /// </summary>
        public List<ListViewItem> TankingAttackTypes(int name) {
            List<AttackType> AtkType = new List<AttackType>();
            List<ListViewItem> ReturnList = new List<ListViewItem>();
            foreach (Damage CurrentDamage in IndividualDefenseList[name]) {
                if (!AtkType.Contains(CurrentDamage.AType)) {
                    AtkType.Add(CurrentDamage.AType);
                }
            }
            ReturnList.Add(new ListViewItem("Total Melee"));
            foreach (AttackType AT in AtkType)
                ReturnList.Add(new ListViewItem(AT.ToString()));
            return ReturnList;
        }
        /// <summary>
        /// Returns one row per number in names, labelled through Num2Name (a missing name gives a
        /// null label). Each row gets one column per interval-second bucket of the fight, holding
        /// the damage of attackers whose name matches the label. A row labelled "Total" sums all
        /// damage done to the Opponent.
        /// </summary>
        public List<ListViewItem> DamageAnalysis(List<int> names, long interval, string format, Dictionary<string, int> Name2Num, Dictionary<int, string> Num2Name) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();

            foreach (int Playername in names) {
                Num2Name.TryGetValue(Playername, out string Name);
                ReturnList.Add(new ListViewItem(Name, 0));
            }

            foreach (ListViewItem LVI in ReturnList) {
                long Count = 0;
                // Interval buckets are half-open and cover Start through End, the fight's last
                // second. In "Split" mode each bucket is counted on its own. Otherwise the count
                // carries forward as a running total.
                for (long TimeIndex = Start; TimeIndex <= End; TimeIndex += interval) {
                    // For example damage of 500, 300 and 200 in three buckets reads 500, 300, 200
                    // in "Split" mode and 500, 800, 1000 otherwise. Start 100, End 129 and
                    // interval 10 give three buckets.
                    if (format == "Split")
                        Count = 0;
                    foreach (Damage CurrentDamage in MasterDamageList)
                        if (CurrentDamage.Time >= TimeIndex && CurrentDamage.Time < TimeIndex + interval) {
                            Num2Name.TryGetValue(CurrentDamage.Attacker, out string Name);
                            if (Name == LVI.SubItems[0].Text || (LVI.SubItems[0].Text == "Total" && CurrentDamage.Opponent == Opponent))
                                Count += CurrentDamage.Value;
                        }
                    LVI.SubItems.Add(Count.ToString());
                }
            }
            return ReturnList;
        }
        /// <summary>
        /// Adds one row per caster to LV_Spells_Caster_Overview with name, class, casts,
        /// interrupts, fizzles, resists, reflects and blocks. Successful spells whose names start
        /// with "Received" or "Debuff" are not counted as casts, but Special outcomes are.
        /// </summary>
        public void CasterOverview() {
            int CastCount, FizzleCount, InterruptCount, BlockedCount, ResistCount, ReflectCount, ReceivedCount;
            foreach (int key in IndividualSpellList.Keys) {
                string CasterName = MainScreen.GetName(key);
                string ClassName = "Unknown Class";
                CastCount = 0;
                FizzleCount = 0;
                InterruptCount = 0;
                BlockedCount = 0;
                ResistCount = 0;
                ReflectCount = 0;
                ReceivedCount = 0;
                foreach (Spell CurrentSpell in IndividualSpellList[key]) {
                    switch (CurrentSpell.Outcome) {
                        case SpellOutcome.Fizzle:
                            FizzleCount++;
                            break;
                        case SpellOutcome.Interrupt:
                            InterruptCount++;
                            break;
                        case SpellOutcome.Blocked:
                            BlockedCount++;
                            break;
                        case SpellOutcome.Resist:
                            ResistCount++;
                            break;
                        case SpellOutcome.Reflect:
                            ReflectCount++;
                            break;
                        case SpellOutcome.Success:
                            if (CurrentSpell.SpellName.StartsWith("Received") || CurrentSpell.SpellName.StartsWith("Debuff")) {
                                ReceivedCount++;
                            }
                            else {
                                CastCount++;
                            }
                            break;
                        case SpellOutcome.Special:
                            CastCount++;
                            break;
                    }
                }

                // Casters in the global pet list get their owner's name in brackets, except names
                // ending in "`s warder", "`s pet" or "`s ward". The owner is taken from
                // GlobalOwnerList at the same index.
                if (MainScreen.GlobalPetList.Contains(key) && (!CasterName.EndsWith("`s warder") && !CasterName.EndsWith("`s pet"))
                    && (!CasterName.EndsWith("`s ward"))) {
                    string OwnerName = MainScreen.GetName(MainScreen.GlobalOwnerList[MainScreen.GlobalPetList.IndexOf(key)]);
                    CasterName += " (" + OwnerName + ")";
                }


                // "Unknown Class" stays when Num2Class has no entry for the caster.
                if (MainScreen.Num2Class.ContainsKey(key))
                    ClassName = MainScreen.Num2Class[key].ToString();
                string[] results = { CasterName, ClassName, CastCount.ToString(), InterruptCount.ToString(), FizzleCount.ToString(), ResistCount.ToString(), ReflectCount.ToString(), BlockedCount.ToString() };
                MainScreen.LV_Spells_Caster_Overview.Items.Add(new ListViewItem(results));
            }
        }
        /// <summary>
        /// For each selected caster, returns a row with the caster number and their count of
        /// successful spells that are not "Received" or "Debuff" ones, followed by one indented row
        /// per spell name with cast, interrupt, fizzle, resist, reflect and block counts. Every
        /// selected number must be a key of IndividualSpellList.
        /// </summary>
        public List<ListViewItem> CasterSpells(List<int> SelectedPlayerNumbers) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();
            Dictionary<string, SpellStats> Dict = new Dictionary<string, SpellStats>();
            int Count = 0, CTRCount = 0, RCount = 0;
            SpellStats myresults;
            foreach (int CurrentNumber in SelectedPlayerNumbers) {
                string[] SpellRow;
                // Dict and the counters are reset for each caster, so each spell row shows only
                // that caster's own spells.
                Dict.Clear();
                Count = 0;
                CTRCount = 0;
                RCount = 0;
                // Sorts the caster's stored list by spell name in place, so the per-spell rows
                // come out alphabetically. The stored list keeps this order afterwards.
                IndividualSpellList[CurrentNumber].Sort((x, y) => x.SpellName.CompareTo(y.SpellName));
                foreach (Spell CurrentSpell in IndividualSpellList[CurrentNumber]) {
                    if (!Dict.ContainsKey(CurrentSpell.SpellName)) {
                        SpellStats TempSpellStats = new SpellStats(0, 0, 0, 0, 0, 0);
                        Dict.Add(CurrentSpell.SpellName, TempSpellStats);
                    }
                    Dict.TryGetValue(CurrentSpell.SpellName, out myresults);
                    switch (CurrentSpell.Outcome) {
                        case SpellOutcome.Fizzle:
                            myresults.FizzleCount++;
                            break;
                        case SpellOutcome.Interrupt:
                            myresults.InterruptCount++;
                            break;
                        case SpellOutcome.Blocked:
                            myresults.BlockedCount++;
                            break;
                        case SpellOutcome.Resist:
                            myresults.ResistCount++;
                            break;
                        case SpellOutcome.Reflect:
                            myresults.ReflectCount++;
                            break;
                        case SpellOutcome.Success:
                            myresults.CastCount++;
                            // Uses Contains, not StartsWith as in CasterOverview, so a name with
                            // "Received" or "Debuff" anywhere is left out of the count.
                            if (!CurrentSpell.SpellName.Contains("Received") && !CurrentSpell.SpellName.Contains("Debuff")) {
                                Count++;
                            }
                            if (CurrentSpell.SpellName == "Received Twincast")
                                CTRCount++;
                            else if (CurrentSpell.SpellName == "Twincast" || CurrentSpell.SpellName == "Twincast Rk. II" || CurrentSpell.SpellName == "Twincast Rk. III")
                                RCount++;
                            break;
                        case SpellOutcome.Special:
                            myresults.CastCount++;
                            break;
                    }
                }
                CTRCount -= RCount;
                ReturnList.Add(new ListViewItem(CurrentNumber.ToString()));
                ReturnList[ReturnList.Count - 1].SubItems.Add(Count.ToString());
                foreach (KeyValuePair<string, SpellStats> CurrentSpell in Dict) {
                    SpellRow = new string[] { "   --- " + CurrentSpell.Key, CurrentSpell.Value.CastCount.ToString(), CurrentSpell.Value.InterruptCount.ToString(), CurrentSpell.Value.FizzleCount.ToString(), CurrentSpell.Value.ResistCount.ToString(), CurrentSpell.Value.ReflectCount.ToString(), CurrentSpell.Value.BlockedCount.ToString() };
                    ReturnList.Add(new ListViewItem(SpellRow));
                }
            }
            return ReturnList;
        }
        /// <summary>
        /// Returns a grid with one row per second from SpellStart to End and one column per
        /// selected caster. Each cell lists the spells cast in that second, each name followed by
        /// its Extra text, separated by ", ".
        /// </summary>
        public List<ListViewItem> CasterByTime(List<int> SelectedPlayers) {
            List<ListViewItem> ReturnList = new List<ListViewItem>() { new ListViewItem("Time") };
            foreach (int Player in SelectedPlayers)
                ReturnList[0].SubItems.Add(Player.ToString());
            // Row labels are offsets from Start plus 1, so the fight's first second is "1".
            // Seconds before the start get 0 or negative labels. For example with SpellStart =
            // Start - 5 the labels run -4, -3, -2, -1, 0, 1, ….
            for (long Count0 = SpellStart - Start; Count0 <= End - Start; Count0++) {
                int XCount = (int)Count0 + 1;
                ReturnList.Add(new ListViewItem(XCount.ToString()));
                foreach (int Player in SelectedPlayers) {
                    string SpellsCast = "";
                    if (IndividualSpellList.ContainsKey(Player))
                        foreach (Spell Spelly in IndividualSpellList[Player])
                            if (Spelly.CastTime == Start + Count0) {
                                if (SpellsCast == "")
                                    SpellsCast = Spelly.SpellName + Spelly.Extra;
                                else {
                                    SpellsCast = SpellsCast + ", " + Spelly.SpellName + Spelly.Extra;
                                }
                            }
                    ReturnList[ReturnList.Count - 1].SubItems.Add(SpellsCast);
                }
            }
            return ReturnList;
        }
        /// <summary>
        /// DPS of the player's combined number, so a pet and its owner report the same figure once
        /// linked. Numbers without a combined tally give 0.
        /// </summary>
        public double PlayerDPS(int player) {
            int CombinedPlayer = GetCombinedNumber(player, true);
            long PlayerDPS = 0;
            if (CombinedQDPS.ContainsKey(CombinedPlayer)) {
                PlayerDPS = CombinedQDPS[CombinedPlayer].PlayerDPS;
            }
            return PlayerDPS;
        }
        /// <summary>
        /// Replays this fight's damage into CombinedFight through its AddDamage, shifted back by
        /// Offset seconds. Entries the Opponent dealt are rebuilt with NewOpponent in place of the
        /// attacker, and all others with NewOpponent in place of the target. CombinedFight routes
        /// them by its own Opponent field, so they land on the defense side only when that field
        /// equals NewOpponent.
        /// </summary>
        public Fight CombineFights(Fight CombinedFight, int NewOpponent, long Offset) {
            CombinedFight.CombinedFightCount++;
            foreach (Damage CurrentDamage in MasterDamageList) {
                if (CurrentDamage.Attacker == Opponent)
                    CombinedFight.AddDamage(new Damage(NewOpponent, CurrentDamage.Opponent, CurrentDamage.Value, CurrentDamage.CritSize, CurrentDamage.SpellName, CurrentDamage.LineCount, CurrentDamage.Time - Offset, CurrentDamage.AType, CurrentDamage.CType, CurrentDamage.DType, CurrentDamage.EType, CurrentDamage.FType, CurrentDamage.LType, CurrentDamage.RType, CurrentDamage.RPType, CurrentDamage.SType, CurrentDamage.STType));
                else
                    CombinedFight.AddDamage(new Damage(CurrentDamage.Attacker, NewOpponent, CurrentDamage.Value, CurrentDamage.CritSize, CurrentDamage.SpellName, CurrentDamage.LineCount, CurrentDamage.Time - Offset, CurrentDamage.AType, CurrentDamage.CType, CurrentDamage.DType, CurrentDamage.EType, CurrentDamage.FType, CurrentDamage.LType, CurrentDamage.RType, CurrentDamage.RPType, CurrentDamage.SType, CurrentDamage.STType));
            }
            // Must follow the damage replay, because AddOwner only links pets that already have
            // entries in CombinedFight.
            foreach (int Pet in PetList) {
                CombinedFight.AddOwner(Pet, OwnerList[PetList.IndexOf(Pet)], CombinedNameList[PetList.IndexOf(Pet)]);
            }
            // Flurries and strike-throughs are added as they are, without the time shift or the
            // opponent renumbering applied to damage.
            foreach (Flurry CurrentFlurry in FlurryList) {
                CombinedFight.AddFlurry(CurrentFlurry);
            }
            foreach (StrikeThrough CurrentST in StrikeThroughList) {
                CombinedFight.AddStrikeThrough(CurrentST);
            }
            return CombinedFight;
        }
        /// <summary>
        /// Adds a copy of the spell with its cast time shifted back by Offset. Everything else is
        /// kept.
        /// </summary>
        public void CombineFightSpells(Spell CurrentSpell, long Offset) {
            AddSpell(new Spell(CurrentSpell.Caster, CurrentSpell.SpellName, CurrentSpell.CastTime - Offset, CurrentSpell.LineCount, CurrentSpell.Outcome, CurrentSpell.Extra));
        }
        /// <summary>
        /// Adds a copy of the heal with its time shifted back by Offset. It goes through AddHeal,
        /// so the participant rules apply again.
        /// </summary>
        public void CombineFightHeals(Heal CurrentHeal, long Offset) {
            AddHeal(new Heal(CurrentHeal.Healer, CurrentHeal.Healee, CurrentHeal.ActualHeal, CurrentHeal.FullHeal, CurrentHeal.HType, CurrentHeal.CType, CurrentHeal.LType, CurrentHeal.SType, CurrentHeal.SpellName, CurrentHeal.Time - Offset, CurrentHeal.LineCount));
        }
        /// <summary>
        /// One row per heal received by the player: seconds since Start, healer number and actual
        /// heal, in stored list order. A player without heals gives an empty list.
        /// </summary>
        public List<ListViewItem> HealOverTime(int player) {
            List<ListViewItem> ReturnList = new List<ListViewItem>();
            if (IndividualHealeeList.ContainsKey(player)) {
                foreach (Heal CurrentHeal in IndividualHealeeList[player]) {
                    ReturnList.Add(new ListViewItem(Convert.ToString(CurrentHeal.Time - Start)));
                    ReturnList[ReturnList.Count - 1].SubItems.Add(CurrentHeal.Healer.ToString());
                    ReturnList[ReturnList.Count - 1].SubItems.Add(CurrentHeal.ActualHeal.ToString());
                }
            }
            return ReturnList;
        }
        /// <summary>
        /// Adds one row per attack type to LV_DamageMods comparing summed CritSize with summed
        /// Value for crits against the Opponent. It covers Critical hits except double bow shots,
        /// plus Crippling and Deadly hits, and skips entries where the two are equal.
        /// </summary>
        public void DamageMod() {
            List<ListViewItem> RetList = new List<ListViewItem>();
            List<AttackType> Types = new List<AttackType>();
            List<long> Base = new List<long>();
            List<long> Bonus = new List<long>();
            float CritPercent;
            string Formula;
            foreach (Damage CurrentDamage in MasterDamageList) {
                if (CurrentDamage.Opponent == Opponent && ((CurrentDamage.CType == CriticalType.Critical && CurrentDamage.SType != SpecialType.DoubleBowShot) || CurrentDamage.CType == CriticalType.Crippling || CurrentDamage.CType == CriticalType.Deadly)) {
                    if (CurrentDamage.CritSize != CurrentDamage.Value) {
                        if (!Types.Contains(CurrentDamage.AType)) {
                            Types.Add(CurrentDamage.AType);
                            Base.Add(CurrentDamage.Value);
                            Bonus.Add(CurrentDamage.CritSize);
                        }
                        else {
                            Base[Types.IndexOf(CurrentDamage.AType)] += CurrentDamage.Value;
                            Bonus[Types.IndexOf(CurrentDamage.AType)] += CurrentDamage.CritSize;
                        }
                    }
                }
            }
            for (int Count = 0; Count < Types.Count; Count++) {
                // The change from CritSize to Value in percent, two decimals, with a "+" for zero
                // or more. For example CritSize 10000 and Value 13000 give "+30%", and Value 9000
                // gives "-10%".
                CritPercent = 100f * (Base[Count] - Bonus[Count]) / Bonus[Count];
                if (CritPercent >= 0)
                    Formula = "+" + Math.Round(CritPercent, 2).ToString() + "%";
                else Formula = Math.Round(CritPercent, 2).ToString() + "%";
                RetList.Add(new ListViewItem(Types[Count].ToString()));
                RetList[RetList.Count - 1].SubItems.Add(Bonus[Count].ToString());
                RetList[RetList.Count - 1].SubItems.Add(Base[Count].ToString());
                RetList[RetList.Count - 1].SubItems.Add(Formula);
            }
            foreach (ListViewItem IU in RetList) {
                MainScreen.LV_DamageMods.Items.Add(IU);
            }
        }
        /// <summary>
        /// Returns one per-second damage series for each number in Players, in the same order, each
        /// one long enough to span Start to End. Index i of a series is second Start + i.
        /// </summary>
        public List<List<long>> GraphPlayer(List<int> Players) {
            List<long> SecondList = new List<long>();
            List<long> OriginalList = new List<long>();
            List<List<long>> ThirdList = new List<List<long>>();
            int CombinedPlayer = -1;

            List<Damage> combatDamage = MasterDamageList.ToList();
            combatDamage.Sort((x, y) => x.LineCount.CompareTo(y.LineCount));
            // SecondList maps a second to its index through IndexOf. Every series starts as a copy
            // of the zero list, so the series do not share storage.
            for (long Count = Start; Count <= End; Count++) {
                SecondList.Add(Count);
                OriginalList.Add(0);
            }
            foreach (int num in Players) {
                ThirdList.Add(new List<long>(OriginalList));
            }

            // A listed attacker's damage goes to its own series. If its combined number differs,
            // is positive and is also listed, the damage goes to that series too, so a combined
            // series covers pet and owner.
            foreach (Damage Dmg in combatDamage) {
                if (Players.Contains(Dmg.Attacker)) {
                    ThirdList[Players.IndexOf(Dmg.Attacker)][SecondList.IndexOf(Dmg.Time)] += Dmg.Value;
                    CombinedPlayer = GetCombinedNumber(Dmg.Attacker, true);
                    if (CombinedPlayer != Dmg.Attacker && CombinedPlayer > 0) {
                        if (Players.Contains(CombinedPlayer)) {
                            ThirdList[Players.IndexOf(CombinedPlayer)][SecondList.IndexOf(Dmg.Time)] += Dmg.Value;
                        }
                    }
                }
                // Number 0 in Players is the all-damage series: every entry landing on the
                // Opponent, whoever dealt it.
                if (Players.Contains(0) && Dmg.Opponent == this.Opponent) {
                    ThirdList[Players.IndexOf(0)][SecondList.IndexOf(Dmg.Time)] += Dmg.Value;
                }
            }

            return ThirdList;
        }
        /// <summary>
        /// Damage taken by player per second. Values[0] is a leading 0, followed by one entry per
        /// second from Start to End. For example Start 100 and End 102 give four entries. Values
        /// are cast to int.
        /// </summary>
        public List<int> GraphTank(int player) {
            List<int> Values = new List<int>() { 0 };
            for (long Count = Start; Count <= End; Count++) {
                Values.Add(0);
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Opponent == player && CurrentDamage.Time == Count)
                        Values[Values.Count - 1] += (int)CurrentDamage.Value;
            }
            return Values;
        }
        /// <summary>
        /// Actual healing received by player per second, in the same layout as GraphTank: a leading
        /// 0, then one entry per second from Start to End.
        /// </summary>
        public List<int> GraphHeals(int player) {
            List<int> Values = new List<int>() { 0 };
            for (long Count = Start; Count <= End; Count++) {
                Values.Add(0);
                foreach (Heal CurrentHeal in MasterHealList) {
                    if (CurrentHeal.Healee == player && CurrentHeal.Time == Count)
                        Values[Values.Count - 1] += (int)CurrentHeal.ActualHeal;
                }
            }
            return Values;
        }
        /// <summary>
        /// Attack types in first-seen order. Player 0 covers every attacker except the Opponent,
        /// and any other number only that attacker.
        /// </summary>
        public List<AttackType> GetAtkTypes(int player) {
            List<AttackType> AtkTypes = new List<AttackType>();
            if (player == 0) {
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Attacker != Opponent && !AtkTypes.Contains(CurrentDamage.AType))
                        AtkTypes.Add(CurrentDamage.AType);
            }
            else {
                foreach (Damage CurrentDamage in MasterDamageList)
                    if (CurrentDamage.Attacker == player && !AtkTypes.Contains(CurrentDamage.AType))
                        AtkTypes.Add(CurrentDamage.AType);
            }
            return AtkTypes;
        }
        /// <summary>
        /// Attack types received by player, in first-seen order.
        /// </summary>
        public List<AttackType> GetTankAtkTypes(int player) {
            List<AttackType> AtkTypes = new List<AttackType>();
            foreach (Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == player && !AtkTypes.Contains(CurrentDamage.AType))
                    AtkTypes.Add(CurrentDamage.AType);
            return AtkTypes;
        }
        /// <summary>
        /// Critical types in first-seen order for one attacker, or for player 0 every entry against
        /// the Opponent. AttackType.Total takes every attack type, and any other value only that
        /// type.
        /// </summary>
        public List<CriticalType> GetCritTypes(int player, AttackType at) {
            List<CriticalType> CritTypes = new List<CriticalType>();
            foreach (Damage CurrentDamage in MasterDamageList)
                if (player == 0 && CurrentDamage.Opponent == Opponent && (at == AttackType.Total) && !CritTypes.Contains(CurrentDamage.CType))
                    CritTypes.Add(CurrentDamage.CType);
                else if (player == 0 && CurrentDamage.Opponent == Opponent && (at == CurrentDamage.AType) && !CritTypes.Contains(CurrentDamage.CType))
                    CritTypes.Add(CurrentDamage.CType);
                else if (CurrentDamage.Attacker == player && (at == AttackType.Total) && !CritTypes.Contains(CurrentDamage.CType))
                    CritTypes.Add(CurrentDamage.CType);
                else if (CurrentDamage.Attacker == player && CurrentDamage.AType == at && !CritTypes.Contains(CurrentDamage.CType))
                    CritTypes.Add(CurrentDamage.CType);
            return CritTypes;
        }
        /// <summary>
        /// Histogram of positive hit values as one flat list of pairs, value then count, in
        /// ascending value order. Player 0 means every entry against the Opponent, AttackType.Total
        /// means any attack type, and crit equal to the enum's zero value means any critical type.
        /// For example values 50, 30 and 50 give 30, 1, 50, 2.
        /// </summary>
        public List<long> GetPlayerHits(int player, AttackType at, CriticalType crit) {
            List<long> Values = new List<long>();
            List<long> Temp = new List<long>();
            List<long> Counts = new List<long>();
            List<long> ValuesAndCounts = new List<long>();

            foreach (Damage CurrentDamage in MasterDamageList) {
                if ((player == CurrentDamage.Attacker || (player == 0 && CurrentDamage.Opponent == Opponent)) && (at == CurrentDamage.AType || at == AttackType.Total) && (crit == CurrentDamage.CType || crit == 0) && CurrentDamage.Value > 0)
                    if (Values.Contains(CurrentDamage.Value))
                        Counts[Values.IndexOf(CurrentDamage.Value)]++;
                    else {
                        Values.Add(CurrentDamage.Value);
                        Counts.Add(1);
                    }
            }

            // Values and Counts are parallel. The sorted copy is used for output order, and
            // IndexOf maps each value back to its count.
            foreach (long entry in Values) {
                Temp.Add((int)entry);
            }

            Temp.Sort();
            for (int Count = 0; Count < Temp.Count; Count++) {
                ValuesAndCounts.Add(Temp[Count]);
                ValuesAndCounts.Add(Counts[Values.IndexOf(Temp[Count])]);
            }
            return ValuesAndCounts;
        }
        /// <summary>
        /// Same flat value-then-count histogram as GetPlayerHits, for positive hits landing on
        /// player, filtered by attack type or any type for AttackType.Total.
        /// </summary>
        public List<long> GetTankHits(int player, AttackType at) {
            List<long> Values = new List<long>();
            List<long> Temp = new List<long>();
            List<long> Counts = new List<long>();
            List<long> ValuesAndCounts = new List<long>();

            foreach (Damage CurrentDamage in MasterDamageList)
                if ((player == CurrentDamage.Opponent) && (at == CurrentDamage.AType || at == AttackType.Total) && CurrentDamage.Value > 0)
                    if (Values.Contains(CurrentDamage.Value))
                        Counts[Values.IndexOf(CurrentDamage.Value)]++;
                    else {
                        Values.Add(CurrentDamage.Value);
                        Counts.Add(1);
                    }

            foreach (long entry in Values) {
                Temp.Add((int)entry);
            }

            Temp.Sort();
            for (int Count = 0; Count < Temp.Count; Count++) {
                ValuesAndCounts.Add(Temp[Count]);
                ValuesAndCounts.Add(Counts[Values.IndexOf(Temp[Count])]);
            }
            return ValuesAndCounts;
        }
        /// <summary>
        /// Returns one comma-separated line per event involving player: hits taken, their spells,
        /// heals received, and flurries and strike-throughs against them. Each line holds a
        /// zero-padded sort key, seconds since Start, attack type, defense type, damage, heal
        /// amount and a label.
        /// </summary>
        public List<string> ExportTankDetails(int player) {
            List<string> Attacks = new List<string>();
            string Line = "";
            long Temp = 0;
            foreach (Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == player) {
                    Temp = CurrentDamage.Time - Start;
                    // For example LineCount 4521 at 37 seconds after Start gives
                    // "0000004521,37,…". Padding to 10 digits makes the text sort further down
                    // match numeric order.
                    Line = CurrentDamage.LineCount.ToString();
                    while (Line.Length < 10)
                        Line = "0" + Line;
                    Line = Line + "," + Temp.ToString() + "," + CurrentDamage.AType.ToString() + "," + CurrentDamage.DType.ToString() + "," + CurrentDamage.Value.ToString() + ",0,None";
                    Attacks.Add(Line);
                }
            foreach (Spell CurrentSpell in GetPlayerSpells(player)) {
                Temp = CurrentSpell.CastTime - Start;
                Line = CurrentSpell.LineCount.ToString();
                while (Line.Length < 10)
                    Line = "0" + Line;
                Line = Line + "," + Temp.ToString() + ",None,None,0,0," + CurrentSpell.SpellName;
                Attacks.Add(Line);
            }
            foreach (Heal CurrentHeal in MasterHealList)
                if (CurrentHeal.Healee == player) {
                    Temp = CurrentHeal.Time - Start;
                    Line = CurrentHeal.LineCount.ToString();
                    while (Line.Length < 10)
                        Line = "0" + Line;
                    Line = Line + "," + Temp.ToString() + ",None,None,0," + CurrentHeal.ActualHeal.ToString() + ",None";
                    Attacks.Add(Line);
                }
            // Flurry and strike-through lines use BytesRead as their sort key, where the other
            // lines use LineCount.
            foreach (Flurry CurrentFlurry in FlurryList) {
                if (CurrentFlurry.Opponent == player) {
                    Temp = CurrentFlurry.FlurryTime - Start;
                    Line = CurrentFlurry.BytesRead.ToString();
                    while (Line.Length < 10) {
                        Line = "0" + Line;
                    }
                    Line = Line + "," + Temp.ToString() + ",None,None,0,0,Flurry";
                    Attacks.Add(Line);
                }
            }
            foreach (StrikeThrough CurrentST in StrikeThroughList) {
                if (CurrentST.Opponent == player) {
                    Temp = CurrentST.ST_Time - Start;
                    Line = CurrentST.BytesRead.ToString();
                    while (Line.Length < 10) {
                        Line = "0" + Line;
                    }
                    Line = Line + "," + Temp.ToString() + ",None,None,0,0,Strikethrough";
                    Attacks.Add(Line);
                }
            }
            // Plain string sort. Thanks to the padded first field, lines come out in key order.
            Attacks.Sort();
            return Attacks;
        }
        /// <summary>
        /// Returns live stats for the hits the Opponent landed on player: total damage, recent DPS,
        /// smallest, average and largest hit, hit ratio, and the number last hit by a rampage. It
        /// returns a single "X" when that damage totals 0.
        /// </summary>
        public List<string> LiveTanking(int player) {
            List<string> Values = new List<string>();
            long TotalMelee = 0, LarHit = 0, SmlHit = 0, HitCnt = 0, Last12 = 0, Melees = 0, BegTimecount = 0;
            double Last12DPS = 0, AverageHit = 0;
            int Attacker = 0;
            foreach (Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Attacker == Opponent) {
                    // Looks at every entry the Opponent dealt, whatever its target, so it reports
                    // the target of the last rampage entry visited.
                    if (CurrentDamage.RType == RampageType.Rampage)
                        Attacker = CurrentDamage.Opponent;
                    if (CurrentDamage.Opponent == player) {
                        TotalMelee += CurrentDamage.Value;
                        Melees++;
                        // Smallest and largest hit use only Hit entries. BegTimecount is the first
                        // Hit seen and marks the start of the recent window.
                        if (CurrentDamage.DType == DefenseType.Hit) {
                            if (BegTimecount == 0)
                                BegTimecount = CurrentDamage.Time;
                            HitCnt++;
                            if (SmlHit == 0) {
                                SmlHit = CurrentDamage.Value;
                                LarHit = CurrentDamage.Value;
                            }
                            else if (CurrentDamage.Value < SmlHit)
                                SmlHit = CurrentDamage.Value;
                            else if (CurrentDamage.Value > LarHit)
                                LarHit = CurrentDamage.Value;
                        }
                        // Values within 12 seconds of End, from End - 11 to End, count toward the
                        // recent DPS, whatever their defense type.
                        if (End - CurrentDamage.Time < 12) {
                            Last12 += CurrentDamage.Value;
                        }
                    }
                }
            if (TotalMelee == 0)
                Values.Add("X");
            else {
                // The 12-second DPS averages the last 12 seconds, or the shorter span since
                // the first hit.
                if (End - BegTimecount > 11)
                    Last12DPS = Math.Round((double)Last12 / 12);
                else
                    Last12DPS = Math.Round((double)Last12 / ((End - BegTimecount) + 1));
                // Total damage over Hit entries, rounded. Misses and avoided attacks add their
                // value to TotalMelee but not to the hit count.
                AverageHit = Math.Round((double)TotalMelee / HitCnt);
                // Hits as a percentage of all of the Opponent's attacks on player, one decimal.
                double HitRatio = Math.Round((double)HitCnt / Melees * 100, 1);
                Values.Add(TotalMelee.ToString());
                Values.Add(Last12DPS.ToString());
                Values.Add(SmlHit.ToString());
                Values.Add(AverageHit.ToString());
                Values.Add(LarHit.ToString());
                Values.Add(HitRatio.ToString() + "%");
                Values.Add(Attacker.ToString());
            }
            return Values;
        }
        /// <summary>
        /// Builds an XML spreadsheet (SpreadsheetML) workbook as a list of text lines with five
        /// worksheets. They hold damage done to the Opponent, damage the Opponent dealt, every
        /// spell cast, heals cast by player, and heals received by player. Each sheet has a bold
        /// header row, a frozen top row and an auto-filter sized from its row count. Names come
        /// from Num2Name.
        /// </summary>
        public List<string> ExportXML(Dictionary<int, string> Num2Name, int player) {
            List<string> AttacksList = new List<string>();
            List<string> ReturnList = new List<string>();
            string Temp = "";
            string Line = "";
            long FilePosition = 0;
            string TempName;
            long ct = 0;

            ReturnList.Add("<?xml version=\"1.0\"?>");
            ReturnList.Add("<?mso-application progid=\"Excel.Sheet\"?>");
            ReturnList.Add("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" " +
                   "xmlns:o=\"urn:schemas-microsoft-com:office:office\" " +
                   "xmlns:x=\"urn:schemas-microsoft-com:office:excel\" " +
                   "xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\" " +
                   "xmlns:html=\"http://www.w3.org/TR/REC-html40\">");
            ReturnList.Add("<Styles>");
            ReturnList.Add("<Style ss:ID=\"Default\" ss:Name=\"Normal\"> <Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\"/> </Style>");
            ReturnList.Add("<Style ss:ID=\"s62\"> <Font ss:FontName=\"Calibri\" x:Family=\"Swiss\" ss:Size=\"11\" ss:Color=\"#000000\" ss:Bold=\"1\"/> </Style>");
            ReturnList.Add("</Styles>");
            AttacksList.Clear();
            ct = 0;
            // One row per entry against the Opponent: padded log line, second, attacker (a pet
            // followed by its owner), target, attack type, value, defense type and critical type.
            foreach (Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Opponent == Opponent) {
                    Temp = "<Row>";
                    Line = CurrentDamage.LineCount.ToString();
                    while (Line.Length < 10) {
                        Line = "0" + Line;
                    }
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + Line + "</Data></Cell>";
                    // Seconds counted from 1 at the fight's Start, so an entry at Start shows 1.
                    FilePosition = (CurrentDamage.Time - Start + 1);
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + FilePosition.ToString() + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentDamage.Attacker, out TempName);
                    if (PetList.Contains(CurrentDamage.Attacker)) {
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentDamage.Attacker)], out string PetOwner);
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                    }
                    else
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentDamage.Opponent, out TempName);
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentDamage.AType.ToString() + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + CurrentDamage.Value.ToString() + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentDamage.DType.ToString() + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentDamage.CType.ToString() + "</Data></Cell>";
                    Temp += "</Row>";
                    AttacksList.Add(Temp);
                    ct++;
                }
            // The extra count is the header row. For example 250 data rows give a row count of 251
            // and the filter range R1C1:R251C8.
            ct++;
            // Rows sort as whole XML strings. The line number is padded to 10 digits, so the
            // rows sort in log order.
            AttacksList.Sort();
            ReturnList.Add("<Worksheet ss:Name=\"Player DPS\">");
            ReturnList.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Player DPS'!R1C1:R" + ct.ToString() + "C8\" ss:Hidden=\"1\"/> </Names>");
            ReturnList.Add("<Table ss:ExpandedColumnCount=\"8\" ss:ExpandedRowCount=\"" + ct.ToString() + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Row>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">LogLine</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Attacker</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Opponent</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Type</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Damage</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Defense</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Crit</Data></Cell>");
            ReturnList.Add("</Row>");
            foreach (string Stringy in AttacksList)
                ReturnList.Add(Stringy);
            ReturnList.Add("</Table>");
            ReturnList.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            ReturnList.Add("<FreezePanes/>");
            ReturnList.Add("<FrozenNoSplit/>");
            ReturnList.Add("<SplitHorizontal>1</SplitHorizontal>");
            ReturnList.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            ReturnList.Add("<ActivePane>2</ActivePane>");
            ReturnList.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            ReturnList.Add("</WorksheetOptions>");
            ReturnList.Add("<AutoFilter x:Range=\"R1C1:R" + ct.ToString() + "C8\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            ReturnList.Add("</Worksheet>");
            AttacksList.Clear();
            ct = 0;
            // The same layout for entries the Opponent dealt. Here the target column gets the
            // owner suffix when it is a pet.
            foreach (Damage CurrentDamage in MasterDamageList)
                if (CurrentDamage.Attacker == Opponent) {
                    Temp = "<Row>";
                    Line = CurrentDamage.LineCount.ToString();
                    while (Line.Length < 10) {
                        Line = "0" + Line;
                    }
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + Line + "</Data></Cell>";
                    FilePosition = (CurrentDamage.Time - Start + 1);
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + FilePosition.ToString() + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentDamage.Attacker, out TempName);
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentDamage.Opponent, out TempName);
                    if (PetList.Contains(CurrentDamage.Opponent)) {
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentDamage.Opponent)], out string PetOwner);
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                    }
                    else
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentDamage.AType.ToString() + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + CurrentDamage.Value.ToString() + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentDamage.DType.ToString() + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentDamage.CType.ToString() + "</Data></Cell>";
                    Temp += "</Row>";
                    AttacksList.Add(Temp);
                    ct++;
                }
            ct++;
            AttacksList.Sort();
            ReturnList.Add("<Worksheet ss:Name=\"NPC DPS\">");
            ReturnList.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='NPC DPS'!R1C1:R" + ct.ToString() + "C8\" ss:Hidden=\"1\"/> </Names>");
            ReturnList.Add("<Table ss:ExpandedColumnCount=\"8\" ss:ExpandedRowCount=\"" + ct.ToString() + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Row>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Attacker</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Opponent</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Type</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Damage</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Defense</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Crit</Data></Cell>");
            ReturnList.Add("</Row>");
            foreach (string Stringy in AttacksList)
                ReturnList.Add(Stringy);
            ReturnList.Add("</Table>");
            ReturnList.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            ReturnList.Add("<FreezePanes/>");
            ReturnList.Add("<FrozenNoSplit/>");
            ReturnList.Add("<SplitHorizontal>1</SplitHorizontal>");
            ReturnList.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            ReturnList.Add("<ActivePane>2</ActivePane>");
            ReturnList.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            ReturnList.Add("</WorksheetOptions>");
            ReturnList.Add("<AutoFilter x:Range=\"R1C1:R" + ct.ToString() + "C8\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            ReturnList.Add("</Worksheet>");
            AttacksList.Clear();
            ct = 0;
            // Covers every spell in MasterSpellList, any caster and any time, with four columns.
            foreach (Spell CurrentSpell in MasterSpellList) {
                Temp = "<Row>";
                Line = CurrentSpell.LineCount.ToString();
                while (Line.Length < 10) {
                    Line = "0" + Line;
                }
                Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + Line + "</Data></Cell>";
                FilePosition = (CurrentSpell.CastTime - Start + 1);
                Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + FilePosition.ToString() + "</Data></Cell>";
                Num2Name.TryGetValue(CurrentSpell.Caster, out TempName);
                if (PetList.Contains(CurrentSpell.Caster)) {
                    Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentSpell.Caster)], out string PetOwner);
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                }
                else
                    Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                Temp = Temp + "<Cell><Data ss:Type=\"String\">" + CurrentSpell.SpellName + "</Data></Cell>";
                Temp += "</Row>";
                AttacksList.Add(Temp);
                ct++;
            }
            ct++;
            AttacksList.Sort();
            ReturnList.Add("<Worksheet ss:Name=\"Spells cast\">");
            ReturnList.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Spells cast'!R1C1:R" + ct.ToString() + "C4\" ss:Hidden=\"1\"/> </Names>");
            ReturnList.Add("<Table ss:ExpandedColumnCount=\"4\" ss:ExpandedRowCount=\"" + ct.ToString() + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Row>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Caster</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Spell cast</Data></Cell>");
            ReturnList.Add("</Row>");
            foreach (string Stringy in AttacksList)
                ReturnList.Add(Stringy);
            ReturnList.Add("</Table>");
            ReturnList.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            ReturnList.Add("<FreezePanes/>");
            ReturnList.Add("<FrozenNoSplit/>");
            ReturnList.Add("<SplitHorizontal>1</SplitHorizontal>");
            ReturnList.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            ReturnList.Add("<ActivePane>2</ActivePane>");
            ReturnList.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            ReturnList.Add("</WorksheetOptions>");
            ReturnList.Add("<AutoFilter x:Range=\"R1C1:R" + ct.ToString() + "C4\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            ReturnList.Add("</Worksheet>");
            AttacksList.Clear();
            ct = 0;
            // Heals cast by player, with healer and healee both given owner suffixes when they are
            // pets. Five columns end with the actual heal.
            foreach (Heal CurrentHeal in MasterHealList)
                if (CurrentHeal.Healer == player) {
                    Temp = "<Row>";
                    Line = CurrentHeal.LineCount.ToString();
                    while (Line.Length < 10) {
                        Line = "0" + Line;
                    }
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + Line + "</Data></Cell>";
                    FilePosition = (CurrentHeal.Time - Start + 1);
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + FilePosition.ToString() + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentHeal.Healer, out TempName);
                    if (PetList.Contains(CurrentHeal.Healer)) {
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentHeal.Healer)], out string PetOwner);
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                    }
                    else
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentHeal.Healee, out TempName);
                    if (PetList.Contains(CurrentHeal.Healee)) {
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentHeal.Healee)], out string PetOwner);
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                    }
                    else
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + CurrentHeal.ActualHeal.ToString() + "</Data></Cell>";
                    Temp += "</Row>";
                    AttacksList.Add(Temp);
                    ct++;
                }
            ct++;
            AttacksList.Sort();
            ReturnList.Add("<Worksheet ss:Name=\"Heals by you\">");
            ReturnList.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Heals by you'!R1C1:R" + ct.ToString() + "C5\" ss:Hidden=\"1\"/> </Names>");
            ReturnList.Add("<Table ss:ExpandedColumnCount=\"5\" ss:ExpandedRowCount=\"" + ct.ToString() + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Row>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Caster</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Target</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Heal amount</Data></Cell>");
            ReturnList.Add("</Row>");
            foreach (string Stringy in AttacksList)
                ReturnList.Add(Stringy);
            ReturnList.Add("</Table>");
            ReturnList.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            ReturnList.Add("<FreezePanes/>");
            ReturnList.Add("<FrozenNoSplit/>");
            ReturnList.Add("<SplitHorizontal>1</SplitHorizontal>");
            ReturnList.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            ReturnList.Add("<ActivePane>2</ActivePane>");
            ReturnList.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            ReturnList.Add("</WorksheetOptions>");
            ReturnList.Add("<AutoFilter x:Range=\"R1C1:R" + ct.ToString() + "C5\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            ReturnList.Add("</Worksheet>");
            AttacksList.Clear();
            ct = 0;
            // Heals received by player, in the same five-column layout as the previous sheet.
            foreach (Heal CurrentHeal in MasterHealList)
                if (CurrentHeal.Healee == player) {
                    Temp = "<Row>";
                    Line = CurrentHeal.LineCount.ToString();
                    while (Line.Length < 10) {
                        Line = "0" + Line;
                    }
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + Line + "</Data></Cell>";
                    FilePosition = (CurrentHeal.Time - Start + 1);
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + FilePosition.ToString() + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentHeal.Healer, out TempName);
                    if (PetList.Contains(CurrentHeal.Healer)) {
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentHeal.Healer)], out string PetOwner);
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                    }
                    else
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Num2Name.TryGetValue(CurrentHeal.Healee, out TempName);
                    if (PetList.Contains(CurrentHeal.Healee)) {
                        Num2Name.TryGetValue(OwnerList[PetList.IndexOf(CurrentHeal.Healee)], out string PetOwner);
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + " (" + PetOwner + ")</Data></Cell>";
                    }
                    else
                        Temp = Temp + "<Cell><Data ss:Type=\"String\">" + TempName + "</Data></Cell>";
                    Temp = Temp + "<Cell><Data ss:Type=\"Number\">" + CurrentHeal.ActualHeal.ToString() + "</Data></Cell>";
                    Temp += "</Row>";
                    AttacksList.Add(Temp);
                    ct++;
                }
            ct++;
            AttacksList.Sort();
            ReturnList.Add("<Worksheet ss:Name=\"Heals to you\">");
            ReturnList.Add("<Names> <NamedRange ss:Name=\"_FilterDatabase\" ss:RefersTo=\"='Heals to you'!R1C1:R" + ct.ToString() + "C5\" ss:Hidden=\"1\"/> </Names>");
            ReturnList.Add("<Table ss:ExpandedColumnCount=\"5\" ss:ExpandedRowCount=\"" + ct.ToString() + "\" x:FullColumns=\"1\" x:FullRows=\"1\" ss:DefaultRowHeight=\"15\">");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"200\"/>");
            ReturnList.Add("<Column ss:Width=\"80\"/>");
            ReturnList.Add("<Row>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">FilePos</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Time</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Caster</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Target</Data></Cell>");
            ReturnList.Add("<Cell ss:StyleID=\"s62\"><Data ss:Type=\"String\">Heal amount</Data></Cell>");
            ReturnList.Add("</Row>");
            foreach (string Stringy in AttacksList)
                ReturnList.Add(Stringy);
            ReturnList.Add("</Table>");
            ReturnList.Add("<WorksheetOptions xmlns=\"urn:schemas-microsoft-com:office:excel\">");
            ReturnList.Add("<FreezePanes/>");
            ReturnList.Add("<FrozenNoSplit/>");
            ReturnList.Add("<SplitHorizontal>1</SplitHorizontal>");
            ReturnList.Add("<TopRowBottomPane>1</TopRowBottomPane>");
            ReturnList.Add("<ActivePane>2</ActivePane>");
            ReturnList.Add("<Panes><Pane><Number>3</Number></Pane><Pane><Number>2</Number></Pane></Panes>");
            ReturnList.Add("</WorksheetOptions>");
            ReturnList.Add("<AutoFilter x:Range=\"R1C1:R" + ct.ToString() + "C5\" xmlns=\"urn:schemas-microsoft-com:office:excel\"></AutoFilter>");
            ReturnList.Add("</Worksheet>");
            ReturnList.Add("</Workbook>");
            return ReturnList;
        }
    }
}
