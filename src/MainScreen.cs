/*
 * Hosts the parser's main window. It keeps the name registry that turns combatant names into
 * numbers, owns the DataTables and ListViews that a selected Fight fills, and drives log reading
 * through LogParser. Loading a log resets the registry and parser and reads the file; it then
 * either closes the file or leaves TMR_Monitor polling for new lines. Finished fights arrive
 * through AddFight, and picking one calls ShowFight, which clears and refills the views; handlers
 * on each tab ask the current Fight for breakdowns and store series that the panels' Paint
 * handlers draw. Other parts copy parses to the clipboard in chat-sized pieces, feed the overlays
 * on a timer, list loot, faction and random records, and save Options as Name=Value lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Main window: holds the name registry, the fights read from the log and the tables that
    /// the Fight breakdowns fill.
    /// </summary>
    public partial class MainScreen : Form
    {
        #region Class Variables

        /// <summary>
        /// Name of the log's owner; "You", "YOU", "you" and "Your" in the log stand for it.
        /// </summary>
        public static string Player = "You";
        /// <summary>
        /// The settings file is looked up beside the executable, not in the working directory, so
        /// where the program is started from does not change which Options are read.
        /// </summary>
        public static string SettingsFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelroVel.ini");

        /// <summary>
        /// Registry number of Player, set by ResetParse. The exports and the tanking overlay fall
        /// back to it. Because "Total" and "Unknown" are registered first, it is normally 2.
        /// </summary>
        public int PlayerNumber;
        public DateTime CurrentDate = DateTime.Today;

        // Name registry: 0 is everyone, 1 is an attacker the log does not name
        public Dictionary<string, int> Name2Num = new Dictionary<string, int>();
        /// <summary>
        /// Inverse of Name2Num. Its Count is the next free number in GetNumber, which only works
        /// because entries are never removed singly, only all at once by ResetParse.
        /// </summary>
        public Dictionary<int, string> Num2Name = new Dictionary<int, string>();
        /// <summary>
        /// Class by number. GetClass turns a missing entry into "", and ClassOf turns it into the
        /// enum's default value.
        /// </summary>
        public Dictionary<int, ClassType> Num2Class = new Dictionary<int, ClassType>();

        // Pets and their owners share an index; the combined list holds "<Owner> + pets"
        public List<int> GlobalPetList = new List<int>();
        /// <summary>
        /// GlobalOwnerList and GlobalCombinedList run parallel to GlobalPetList. Index i pairs pet
        /// GlobalPetList[i] with owner GlobalOwnerList[i] and the combined "&lt;Owner&gt; + pets"
        /// number GlobalCombinedList[i], so an owner with several pets appears once per pet.
        /// </summary>
        public List<int> GlobalOwnerList = new List<int>();
        public List<int> GlobalCombinedList = new List<int>();
        /// <summary>
        /// Numbers of names ending in "`s pet" or "`s ward". A name ending in "`s warder" is paired
        /// with its owner but is not added here.
        /// </summary>
        public HashSet<int> SwarmPetNumbers = new HashSet<int>();
        /// <summary>
        /// Numbers treated as players: the log owner, every owner passed to AddPet, and names of
        /// one word that start with a capital letter.
        /// </summary>
        public HashSet<int> TrackedPlayerNumbers = new HashSet<int>();

        /// <summary>
        /// Cast name to the short marker shown in the overview's specials column.
        /// </summary>
        public Dictionary<string, string> SpecialAbilities = new Dictionary<string, string>()
        {
            { "Glyph of Destruction", "GoD" },
            { "Glyph of Dragon Scales", "GoDS" },
            { "Intensity of the Resolute", "IotR" },
            { "Fundament: Third Spire of Savagery", "Spire" },
            { "Fundament: Third Spire of Arcanum", "Spire" },
            { "Fundament: Third Spire of Holiness", "Spire" },
        };

        /// <summary>
        /// Both overview damage tables share one column layout. DGV_Overview_Damage shows whichever
        /// one CB_Combine_Pets selects, and OverviewRows borrows either one to read another fight's
        /// rows.
        /// </summary>
        public DataTable DT_Overview_Damage_Combined;
        public DataTable DT_Overview_Damage_Individual;
        public DataTable DT_Overview_Healing;
        /// <summary>
        /// The breakdown tables are cleared by ClearViews and by the selection handlers before each
        /// Fight call refills them, so rows never pile up across selections.
        /// </summary>
        public DataTable DT_Breakdown_DD;
        public DataTable DT_Breakdown_DD_Details;
        public DataTable DT_Breakdown_Healer_Healees;
        public DataTable DT_Breakdown_Healer_Spells;
        public DataTable DT_Breakdown_Healee_Healers;
        public DataTable DT_Breakdown_Healee_Spells;
        public DataTable DT_Breakdown_Tanking;

        /// <summary>
        /// Fights in the order they were added. A fight's FightNumber is its position here plus
        /// one.
        /// </summary>
        public List<Fight> Fights = new List<Fight>();
        internal List<Loot> Loots = new List<Loot>();
        internal List<Random> Randoms = new List<Random>();
        internal List<Faction> Factions = new List<Faction>();
        /// <summary>
        /// The fight the views show; null after ResetParse. ShowOverview, OverviewRows and the
        /// export paths read it.
        /// </summary>
        public Fight CurrentFight;
        /// <summary>
        /// Replaced by ResetParse on every load, so a reference kept to an older parser no longer
        /// follows the loaded log.
        /// </summary>
        public LogParser Parser;
        /// <summary>
        /// Path of the log being monitored, or null. AddFight, StopMonitoring, overlay moving and
        /// auto backup all use it as the "monitoring" flag.
        /// </summary>
        private string MonitoredFile;

        #endregion

        public MainScreen()
        {
            // Must run first: CreateTables binds the designer's grids, and the Options lines below
            // set the designer's controls.
            InitializeComponent();
            CreateTables();
            // Settings are loaded before ResetParse and the lines below, so DefaultPlayer, the tab
            // switches and the timer options come from the file instead of the field defaults.
            LoadSettings(SettingsFileName);

            ResetParse(Options.DefaultPlayer);
            // Setting Checked raises CB_Combine_Pets_CheckedChanged when the value differs from
            // the designer's, and that handler rebinds the damage grid to the matching table.
            CB_Combine_Pets.Checked = Options.AutoCombinePets;
            ShowTabPages(Options.ShowDamageModTab, 1);
            ShowTabPages(Options.ShowFactionTab, 2);
            TMR_Auto_Backup.Interval = Options.Milliseconds;
            TMR_Auto_Backup.Enabled = Options.CheckEvery;
            // AutoSendEverySeconds is in seconds and the timer wants milliseconds, so 5 becomes
            // 5000. Send sets the interval again before each split send.
            TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;
            // Auto monitoring waits for the Shown event, so it starts only after the window is on
            // screen.
            Shown += MainScreen_Shown;
        }

        /// <summary>
        /// Starts monitoring the default log once the window is up, when General Options say so.
        /// </summary>
        private void MainScreen_Shown(object sender, EventArgs e)
        {
            // The path is passed as the object argument, which Last_Loaded_Click converts back to
            // a string. Unlike the menu route, the file is not checked with CheckFile here, only
            // for existence.
            if (Options.DefaultAutoMonitor && File.Exists(Options.DefaultAutoMonitorFile))
                Last_Loaded_Click(Options.DefaultAutoMonitorFile, e, "Monitor");
        }

        #region Tables

        /// <summary>
        /// Columns alternates name and Type. For example ("Name", typeof(string), "Damage",
        /// typeof(long)) gives two columns, with i stepping over the even positions and i + 1
        /// supplying the type.
        /// </summary>
        private static DataTable NewTable(string Name, params object[] Columns)
        {
            DataTable Table = new DataTable(Name);
            for (int i = 0; i < Columns.Length; i += 2)
                Table.Columns.Add((string)Columns[i], (Type)Columns[i + 1]);
            return Table;
        }

        /// <summary>
        /// Columns follow the NewRow[i] assignments of the Fight breakdowns.
        /// </summary>
        private void CreateTables()
        {
            // Short aliases for the column types. Column order matters because the Fight
            // breakdowns write rows by position.
            Type S = typeof(string), L = typeof(long), I = typeof(int), D = typeof(decimal), F = typeof(double), B = typeof(bool);
            // Positions read elsewhere from copied rows: 0 Name, 1 Damage, 2 %, 4 DPS, 5 SDPS, 11
            // Specials and 13 Rank, which SendText and CompletedRows index directly.
            object[] OverviewDamage = { "Name", S, "Damage", L, "%", typeof(float), "Sec", L, "DPS", L, "SDPS", L, "Hits", L, "Max Hit", L, "Avg Hit", L, "Taken", L, "Max Taken", L, "Specials", S, "Class", S, "Rank", I };
            DT_Overview_Damage_Combined = NewTable("Overview_Damage_Combined", OverviewDamage);
            DT_Overview_Damage_Individual = NewTable("Overview_Damage_Individual", OverviewDamage);
            DT_Overview_Healing = NewTable("Overview_Healing", "Name", S, "Actual", L, "Actual %", D, "AHPS", D, "SAHPS", D, "Full", L, "Full %", D, "FHPS", D, "SFHPS", D,
                "Over", L, "Heals", I, "Sec", L, "Most Healed", S, "Most Healed Amount", L, "Class", S, "Rank", I);
            DT_Breakdown_DD = NewTable("Breakdown_DD", "Spell", S, "Element", S, "Damage", L, "% Spell", D, "% Total", D, "DPS", D, "Hits", I, "Crits", I, "Crit %", D,
                "Lucky", I, "Lucky %", D, "Twincasts", I, "Twincast %", D, "Min", L, "Avg", L, "Max", L);
            DT_Breakdown_DD_Details = NewTable("Breakdown_DD_Details", "#", I, "Spell", S, "Damage", L, "Running Total", L, "Crit", B, "Lucky", B, "Twincast", B, "Time", typeof(DateTime));
            // One layout for the four heal breakdowns. Index 22 holds the name of the twelfth
            // column, "Class".
            object[] HealBreakdown = { "Name", S, "Actual", L, "Full", L, "Over", L, "Heals", I, "Zero", I, "Zero %", D, "Landed", I, "Landed %", D, "Full Landed", I, "Full Landed %", D, "Class", S };
            DT_Breakdown_Healer_Healees = NewTable("Breakdown_Healer_Healees", HealBreakdown);
            DT_Breakdown_Healee_Healers = NewTable("Breakdown_Healee_Healers", HealBreakdown);
            // The shared array is reused for the spell tables, with the first and last column
            // names swapped to "Spell" and "Heal Type". The two tables made above keep their names
            // because NewTable read the names when it built them.
            HealBreakdown[0] = "Spell";
            HealBreakdown[22] = "Heal Type";
            DT_Breakdown_Healer_Spells = NewTable("Breakdown_Healer_Spells", HealBreakdown);
            DT_Breakdown_Healee_Spells = NewTable("Breakdown_Healee_Spells", HealBreakdown);
            DT_Breakdown_Tanking = NewTable("Breakdown_Tanking", "Type", S, "Damage", L, "Avg Hit", L, "Attempts", I, "Invulnerable", S, "Invulnerable %", F,
                "Missed", S, "Missed %", F, "Riposted", S, "Riposted %", F, "Avoid 1", S, "Avoid 1 %", F, "Avoid 2", S, "Avoid 2 %", F, "Avoid 3", S, "Avoid 3 %", F,
                "Defended", S, "Defended %", F, "Absorbed", S, "Absorbed %", F, "Hit", S, "Hit %", F);

            // The damage grid starts on the table matching the checkbox's designer state; the
            // constructor later changes Checked from Options and the change handler rebinds it.
            Bind(DGV_Overview_Damage, CB_Combine_Pets.Checked ? DT_Overview_Damage_Combined : DT_Overview_Damage_Individual);
            Bind(DGV_Overview_Healing, DT_Overview_Healing);
            Bind(DGV_Breakdown_DD, DT_Breakdown_DD);
            Bind(DGV_Breakdown_DD_Details, DT_Breakdown_DD_Details);
            Bind(DGV_Breakdown_Healer_Healees, DT_Breakdown_Healer_Healees);
            Bind(DGV_Breakdown_Healer_Spells, DT_Breakdown_Healer_Spells);
            Bind(DGV_Breakdown_Healee_Healers, DT_Breakdown_Healee_Healers);
            Bind(DGV_Breakdown_Healee_Spells, DT_Breakdown_Healee_Spells);
            Bind(DGV_Breakdown_Tanking, DT_Breakdown_Tanking);
        }

        /// <summary>
        /// Every bound grid is display-only, and rows come only from code writing to the tables.
        /// Full-row selection lets SelectedText read the first cell of the current row.
        /// </summary>
        private void Bind(DataGridView Grid, DataTable Table)
        {
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.ReadOnly = true;
            Grid.RowHeadersVisible = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.DataSource = Table;
        }

        #endregion

        #region Name Registry

        /// <summary>
        /// Returns the number of a name, adding names not seen before. "You" forms are the player.
        /// </summary>
        public int GetNumber(string Name)
        {
            // The four spellings the log uses for its owner all resolve to the number of Player,
            // whatever name ResetParse set.
            if (Name == "You" || Name == "YOU" || Name == "you" || Name == "Your")
                Name = Player;
            if (Name2Num.TryGetValue(Name, out int Number))
                return Number;

            // Numbers are handed out in order of first sight. After ResetParse, "Total" is 0,
            // "Unknown" is 1 and the player is 2.
            Number = Num2Name.Count;
            Name2Num.Add(Name, Number);
            Num2Name.Add(Number, Name);
            // Numbers 0 and 1 skip the pet and player checks, so "Total" and "Unknown" are never
            // paired or tracked.
            if (Number < 2)
                return Number;

            // Example with 5 as the next number and the name "Owner`s pet": 5 joins
            // SwarmPetNumbers, and Tick is 5. GetNumber("Owner") then registers 6 and tracks it as
            // a single capitalised word, and AddPet(5, 6) registers "Owner + pets" as 7.
            if (Name.EndsWith("`s pet") || Name.EndsWith("`s ward"))
                SwarmPetNumbers.Add(Number);
            // Tick > 0 needs a non-empty owner part, so a name that starts with "`s " is not
            // paired.
            int Tick = Name.IndexOf("`s ");
            if (Tick > 0 && (Name.EndsWith("`s pet") || Name.EndsWith("`s warder") || Name.EndsWith("`s ward")))
                AddPet(Number, GetNumber(Name.Substring(0, Tick)));
            else if (Name == Player || (!Name.Contains(" ") && char.IsUpper(Name[0])))
                TrackedPlayerNumbers.Add(Number);
            return Number;
        }

        public string GetName(int Number)
        {
            // A number that was never registered gives null, the default of string.
            Num2Name.TryGetValue(Number, out string Name);
            return Name;
        }

        /// <summary>
        /// Class name of a number, or "" when no class is known.
        /// </summary>
        public string GetClass(int Number)
        {
            if (Num2Class.ContainsKey(Number))
                return Num2Class[Number].ToString();
            return "";
        }

        public string UpperFirst(string Text)
        {
            // Only the first character is raised to upper case. Null and "" come back unchanged
            // instead of failing on Text[0].
            if (string.IsNullOrEmpty(Text))
                return Text;
            return char.ToUpper(Text[0]) + Text.Substring(1);
        }

        /// <summary>
        /// Ties a pet to its owner; the owner becomes a tracked player and the pair gets the
        /// combined name "&lt;Owner&gt; + pets".
        /// </summary>
        public void AddPet(int Pet, int Owner)
        {
            // A pet already paired is ignored, so each pet keeps one index in the three parallel
            // lists. A pet that is its own owner is ignored as well.
            if (GlobalPetList.Contains(Pet) || Pet == Owner)
                return;
            TrackedPlayerNumbers.Add(Owner);
            // The combined name is registered through GetNumber; because it contains spaces it is
            // not tracked or paired itself.
            int Combined = GetNumber(GetName(Owner) + " + pets");
            GlobalPetList.Add(Pet);
            GlobalOwnerList.Add(Owner);
            GlobalCombinedList.Add(Combined);
            // Parser is null until the first ResetParse has finished. Once it exists, it is told
            // to refresh its pet links after every new pair.
            if (Parser != null)
                Parser.LinkPets();
        }

        /// <summary>
        /// Clears the names and fights and starts again for a log owned by NewPlayer.
        /// </summary>
        private void ResetParse(string NewPlayer)
        {
            // Null or empty falls back to "You", the same name GetNumber maps the log's "You"
            // forms to.
            Player = string.IsNullOrEmpty(NewPlayer) ? "You" : NewPlayer;
            Name2Num.Clear();
            Num2Name.Clear();
            Num2Class.Clear();
            GlobalPetList.Clear();
            GlobalOwnerList.Clear();
            GlobalCombinedList.Clear();
            SwarmPetNumbers.Clear();
            TrackedPlayerNumbers.Clear();
            // These two must be registered before anything else so they get numbers 0 and 1.
            GetNumber("Total");
            GetNumber("Unknown");
            PlayerNumber = GetNumber(Player);
            TrackedPlayerNumbers.Add(PlayerNumber);
            Fights.Clear();
            LV_Fights.Items.Clear();
            Loots.Clear();
            Randoms.Clear();
            Factions.Clear();
            // Called after the record lists are emptied, so the Loot, Faction and Random views are
            // cleared too.
            ShowRecords();
            CurrentFight = null;
            ClearViews();
            // The parser is created last, after the registry and views are reset, with this window
            // passed to it.
            Parser = new LogParser(this);
        }

        #endregion

        #region Settings

        /// <summary>
        /// Writes every Options field of a plain type as one Name=Value line.
        /// </summary>
        public void SaveSettings(string FileName)
        {
            // Only public static fields of the five types IsPlainType accepts are written. Fields
            // holding objects, such as the overlays, are skipped.
            List<string> Lines = new List<string>();
            foreach (FieldInfo Field in typeof(Options).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (IsPlainType(Field.FieldType))
                    Lines.Add(Field.Name + "=" + Convert.ToString(Field.GetValue(null), CultureInfo.InvariantCulture));
            File.WriteAllLines(FileName, Lines);
        }

        /// <summary>
        /// Reads a file written by SaveSettings back into Options; a missing file leaves the
        /// defaults, and unknown names are skipped.
        /// </summary>
        public void LoadSettings(string FileName)
        {
            if (!File.Exists(FileName))
                return;
            foreach (string Line in File.ReadAllLines(FileName))
            {
                // The value is everything after the first '=', so a string value may itself
                // contain '='.
                int Split = Line.IndexOf('=');
                // Split < 1 skips lines with no '=' (-1) and lines that start with it (0).
                if (Split < 1)
                    continue;
                // A name that matches no public static field of Options gives null, and the line
                // is skipped.
                FieldInfo Field = typeof(Options).GetField(Line.Substring(0, Split), BindingFlags.Public | BindingFlags.Static);
                if (Field != null && IsPlainType(Field.FieldType))
                    Field.SetValue(null, Convert.ChangeType(Line.Substring(Split + 1), Field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        private static bool IsPlainType(Type T)
        {
            // Save and load both use this one test, so they agree on which fields go in the file.
            return T == typeof(string) || T == typeof(bool) || T == typeof(int) || T == typeof(long) || T == typeof(double);
        }

        #endregion

        /// <summary>
        /// Shows or hides one optional tab: 1 is Damage Mods, 2 is Factions.
        /// </summary>
        public void ShowTabPages(bool show, int page)
        {
            // Any page value other than 1 selects Factions.
            TabPage Page = page == 1 ? TP_DamageMods : TP_Factions;
            if (!show)
            {
                TC_Main.TabPages.Remove(Page);
                return;
            }
            // A page that is already shown is left where it is instead of being inserted twice.
            if (TC_Main.TabPages.Contains(Page))
                return;
            // Put the page back at its place in the designer's order
            int Index = 0;
            // Index counts the pages before this one in designer order that are shown now.
            // Restoring Damage Mods with the first five pages visible gives 5, placing it right
            // after Spells.
            foreach (TabPage Other in AllTabPages())
            {
                if (Other == Page)
                    break;
                if (TC_Main.TabPages.Contains(Other))
                    Index++;
            }
            TC_Main.TabPages.Insert(Index, Page);
        }

        private TabPage[] AllTabPages()
        {
            // This order decides where ShowTabPages puts a restored page back.
            return new TabPage[] { TP_Overview, TP_Damage, TP_Healing, TP_Tanking, TP_Spells, TP_DamageMods, TP_Factions, TP_Loot, TP_Randoms };
        }

        /// <summary>
        /// An EverQuest log starts with a "[ddd MMM dd HH:mm:ss yyyy]" stamp; anything else is
        /// refused with a message.
        /// </summary>
        public bool CheckFile(string FileName)
        {
            string FirstLine = null;
            try
            {
                // Only the first line is read. IO and access errors leave FirstLine null, which
                // falls through to the refusal below.
                using (StreamReader Reader = new StreamReader(FileName))
                    FirstLine = Reader.ReadLine();
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }

            // "[ddd MMM dd HH:mm:ss yyyy]" is 26 characters long, so '[' must be at index 0 and
            // ']' at index 25. Shorter lines fail before any parsing.
            if (FirstLine != null && FirstLine.Length >= 26 && FirstLine[0] == '[' && FirstLine[25] == ']')
                try
                {
                    // The stamp must also parse; a FormatException from it means the file is
                    // refused.
                    LogLine.ParseDateTimeSearch(FirstLine);
                    return true;
                }
                catch (FormatException) { }

            // Every refusal reaches this message, including files that could not be read.
            MessageBox.Show(this, "This file is not an EverQuest log file:\n" + FileName, "VelroVel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        #region Reading the Log

        /// <summary>
        /// Loads a log. Mode "Open" reads it once; "Monitor" reads it and then keeps reading what
        /// the game appends.
        /// </summary>
        public void Last_Loaded_Click(object fileName, EventArgs e, string mode)
        {
            // Convert.ToString accepts both the path object from MainScreen_Shown and the strings
            // from the menu handlers.
            string FileName = Convert.ToString(fileName);
            // Must come before ResetParse. StopMonitoring ends and closes the previous file's
            // fights on the current Parser, and ResetParse then replaces that parser.
            StopMonitoring();
            // The owner is taken from the file name when it follows the eqlog pattern, otherwise
            // from Options.DefaultPlayer.
            ResetParse(PlayerFromFileName(FileName));
            // Fileloaded is the file SelectiveBackup reads later, and DefaultPath is where the
            // file dialogs open.
            Options.Fileloaded = FileName;
            Options.DefaultPath = Path.GetDirectoryName(FileName);

            Parser.Open(FileName);
            Parser.ReadNewLines();
            // Lists the loot, randoms and factions found in the existing content.
            ShowRecords();
            // Any mode other than "Monitor" behaves as "Open".
            if (mode == "Monitor")
            {
                MonitoredFile = FileName;
                // From here on TMR_Monitor_Tick reads whatever is appended, and the overlays are
                // shown according to their options.
                TMR_Monitor.Enabled = true;
                ShowOverlays(true);
                MI_Stop_Monitoring.Enabled = true;
                L_Status.Text = "Monitoring " + FileName + " as " + Player;
            }
            else
            {
                // In "Open" mode, fights still in progress at the end of the file are ended here
                // and the file is closed, since no later tick will read it.
                Parser.EndAllFights();
                Parser.Close();
                L_Status.Text = "Loaded " + FileName + " as " + Player;
            }
        }

        /// <summary>
        /// eqlog_Player_server.txt gives Player; other names fall back to the default player.
        /// </summary>
        public static string PlayerFromFileName(string FileName)
        {
            // "eqlog_Name_server.txt" splits into three parts and gives "Name". "eqlog_Name.txt"
            // has only two parts and falls back to the default. The prefix compare ignores case
            // through ToLower.
            string[] Parts = Path.GetFileNameWithoutExtension(FileName).Split('_');
            if (Parts.Length >= 3 && Parts[0].ToLower() == "eqlog" && Parts[1] != "")
                return Parts[1];
            return Options.DefaultPlayer;
        }

        /// <summary>
        /// Can be called when nothing is monitored: timers and overlays are switched off each time,
        /// but fights are ended and the parser closed only when MonitoredFile is set. A log read
        /// with "Open" was already closed by Last_Loaded_Click.
        /// </summary>
        private void StopMonitoring()
        {
            TMR_Monitor.Enabled = false;
            MI_Stop_Monitoring.Enabled = false;
            ShowOverlays(false);
            if (MonitoredFile != null)
            {
                Parser.EndAllFights();
                Parser.Close();
                L_Status.Text = "Stopped monitoring " + MonitoredFile;
            }
            MonitoredFile = null;
        }

        private void TMR_Monitor_Tick(object sender, EventArgs e)
        {
            // Counting records before and after reading lets the lists be rebuilt only on ticks
            // that brought new loot, randoms or factions.
            int Records = Loots.Count + Randoms.Count + Factions.Count;
            Parser.ReadNewLines();
            if (Records != Loots.Count + Randoms.Count + Factions.Count)
                ShowRecords();
            // The current time in whole seconds since DateTime's zero point, the same unit
            // AddFight converts Fight.Start from by multiplying with TicksPerSecond.
            Parser.EndIdleFights(DateTime.Now.Ticks / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Called by the log reader for each fight that ends and is kept.
        /// </summary>
        public void AddFight(Fight NewFight)
        {
            // Numbering is 1-based and follows list position: the first fight added gets 1.
            NewFight.FightNumber = Fights.Count + 1;
            Fights.Add(NewFight);
            ListViewItem Item = new ListViewItem(new string[] {
                NewFight.FightNumber.ToString(),
                NewFight.OpponentName,
                NewFight.Zone,
                new DateTime(NewFight.Start * TimeSpan.TicksPerSecond).ToString("HH:mm:ss"),
                NewFight.Duration.ToString(),
                NewFight.OpponentQDPS.DamageTaken.ToString(),
                NewFight.TotalPCDPS.ToString() });
            // The Tag keeps the Fight for LV_Fights_SelectedIndexChanged and
            // MI_Combine_Fights_Click.
            Item.Tag = NewFight;
            LV_Fights.Items.Add(Item);

            // The completed overlay and the automatic clipboard act only while a log is monitored,
            // and only when the opponent took at least the set minimum. Fights from an "Open" read
            // never trigger them, while a fight combined during monitoring can.
            if (MonitoredFile != null && Options.ShowCompletedDPSOverlay && NewFight.OpponentQDPS.DamageTaken >= Options.MinDamageCompletedDPS)
                ShowCompletedFight(NewFight);
            if (MonitoredFile != null && Options.AutoClipboard && NewFight.OpponentQDPS.DamageTaken >= Options.AutoClipboardSize)
            {
                Send(NewFight);
                if (Options.ClipboardSound)
                    System.Media.SystemSounds.Beep.Play();
            }
        }

        #endregion

        #region Views

        private void ClearViews()
        {
            // Empties every table and list the breakdowns fill, and drops the graph data. The
            // invalidated panels then repaint blank because DrawSeries and DrawSpread return early
            // on null.
            foreach (DataTable Table in new DataTable[] { DT_Overview_Damage_Combined, DT_Overview_Damage_Individual, DT_Overview_Healing, DT_Breakdown_DD,
                DT_Breakdown_DD_Details, DT_Breakdown_Healer_Healees, DT_Breakdown_Healer_Spells, DT_Breakdown_Healee_Healers, DT_Breakdown_Healee_Spells, DT_Breakdown_Tanking })
                Table.Rows.Clear();
            foreach (ListView List in new ListView[] { LV_Spells_Caster_Overview, LV_DamageMods, LV_Damage_Players, LV_Type_Details, LV_All_DoTs, LV_DoTs, LV_DoT_Hit_Counts,
                LV_Damage_Analysis, LV_Healers, LV_Healees, LV_Heal_Over_Time, LV_Tanks, LV_Tanking_Attack_Types, LV_Tanking_Hit_Counts, LV_Caster_Spells, LV_Caster_By_Time })
                List.Items.Clear();
            DamageGraph = null;
            HitSpread = null;
            HealGraph = null;
            TankGraph = null;
            TankSpread = null;
            foreach (Control Graph in new Control[] { P_Damage_Graph, P_Hit_Graph, P_Heal_Graph, P_Tank_Graph, P_Tank_Hit_Graph })
                Graph.Invalidate();
        }

        private void LV_Fights_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Fights.SelectedItems.Count == 0)
                return;
            // With several fights selected, only the first is shown; the full selection is used by
            // MI_Combine_Fights_Click.
            ShowFight((Fight)LV_Fights.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Fills every view from one fight.
        /// </summary>
        public void ShowFight(Fight SelectedFight)
        {
            // Set before ClearViews and ShowOverview, because ShowOverview reads CurrentFight.
            CurrentFight = SelectedFight;
            ClearViews();
            ShowOverview();
            CurrentFight.CasterOverview();
            // Tags the caster list with caster numbers in the order of IndividualSpellList's keys.
            // This relies on CasterOverview having added one item per key in that same order.
            int Index = 0;
            foreach (int Caster in CurrentFight.IndividualSpellList.Keys)
                LV_Spells_Caster_Overview.Items[Index++].Tag = Caster;
            CurrentFight.DamageMod();
            // The attacker list starts with 0, the "Total" number, so the whole fight can be
            // picked like a player.
            FillPlayerList(LV_Damage_Players, new List<int>() { 0 }.Concat(CurrentFight.Get_Players("Attackers")));
            FillPlayerList(LV_Healers, CurrentFight.Get_Players("Healers"));
            FillPlayerList(LV_Healees, CurrentFight.Get_Players("Healees"));
            FillPlayerList(LV_Tanks, CurrentFight.Get_Players("Tanks"));
        }

        private void ShowOverview()
        {
            // Both damage tables are emptied, but only the one matching the checkbox is refilled
            // by Overview_Damage.
            DT_Overview_Damage_Combined.Rows.Clear();
            DT_Overview_Damage_Individual.Rows.Clear();
            DT_Overview_Healing.Rows.Clear();
            // With no fight the overview tables stay empty.
            if (CurrentFight == null)
                return;
            CurrentFight.Overview_Damage(CB_Combine_Pets.Checked);
            CurrentFight.Overview_Healing();
        }

        private void CB_Combine_Pets_CheckedChanged(object sender, EventArgs e)
        {
            Options.CombinePets = CB_Combine_Pets.Checked;
            // The checkbox can change before CreateTables has built the tables; rebinding is
            // skipped then and only the option is stored.
            if (DT_Overview_Damage_Combined == null)
                return;
            DGV_Overview_Damage.DataSource = CB_Combine_Pets.Checked ? DT_Overview_Damage_Combined : DT_Overview_Damage_Individual;
            ShowOverview();
        }

        #endregion

        #region Breakdowns

        // What the graph panels paint
        private List<List<long>> DamageGraph;
        /// <summary>
        /// Names parallel to DamageGraph's series, used as its legend.
        /// </summary>
        private List<string> DamageGraphNames;
        /// <summary>
        /// The spread lists hold value, count pairs for DrawSpread; the two graph lists hold one
        /// value per second.
        /// </summary>
        private List<long> HitSpread, TankSpread;
        private List<int> HealGraph, TankGraph;

        /// <summary>
        /// Shows a Fight list in a ListView. With HeaderRow the first item gives the columns; ids
        /// the Fight returns as numbers are shown as names.
        /// </summary>
        private void FillList(ListView List, List<ListViewItem> Items, bool HeaderRow, bool NamesInFirstColumn)
        {
            // BeginUpdate and EndUpdate stop the list from redrawing once per added item.
            List.BeginUpdate();
            List.Items.Clear();
            if (HeaderRow && Items.Count > 0)
            {
                // Columns are rebuilt only from a header row. Without one the existing columns
                // stay, which is why ShowDamageAnalysis builds its columns before calling.
                List.Columns.Clear();
                foreach (ListViewItem.ListViewSubItem Header in Items[0].SubItems)
                    List.Columns.Add(NameOf(Header.Text), List.Columns.Count == 0 ? 150 : 90);
                // The header item is dropped so it is not listed as data.
                Items = Items.Skip(1).ToList();
            }
            foreach (ListViewItem Item in Items)
            {
                if (NamesInFirstColumn)
                    Item.Text = NameOf(Item.Text);
                List.Items.Add(Item);
            }
            List.EndUpdate();
        }

        private string NameOf(string Number)
        {
            // After ResetParse, "2" becomes the player's name, while text that is not a number, or
            // a number with no registry entry, is returned unchanged.
            if (int.TryParse(Number, out int Id) && Num2Name.ContainsKey(Id))
                return Num2Name[Id];
            return Number;
        }

        private void FillPlayerList(ListView List, IEnumerable<int> Numbers)
        {
            List.Items.Clear();
            foreach (int Number in Numbers)
                List.Items.Add(new ListViewItem(GetName(Number)) { Tag = Number });
        }

        private static List<int> SelectedNumbers(ListView List)
        {
            // The Tag is cast to int, so this is used only on lists whose items carry numbers:
            // those from FillPlayerList and the caster list tagged by ShowFight.
            return List.SelectedItems.Cast<ListViewItem>().Select(Item => (int)Item.Tag).ToList();
        }

        /// <summary>
        /// With nothing selected, FirstOrDefault gives 0, the "Total" number.
        /// </summary>
        private int DamagePlayer => SelectedNumbers(LV_Damage_Players).FirstOrDefault();
        private int Healer => SelectedNumbers(LV_Healers).FirstOrDefault();
        private int Healee => SelectedNumbers(LV_Healees).FirstOrDefault();
        private int Tank => SelectedNumbers(LV_Tanks).FirstOrDefault();

        private ClassType ClassOf(int Number)
        {
            // A number with no class gives the enum's default value.
            Num2Class.TryGetValue(Number, out ClassType Class);
            return Class;
        }

        private static string SelectedText(DataGridView Grid)
        {
            // No current row, or a negative index, gives null, which the callers treat as no
            // selection.
            if (Grid.CurrentRow == null || Grid.CurrentRow.Index < 0)
                return null;
            return Convert.ToString(Grid.CurrentRow.Cells[0].Value);
        }

        private void LV_Damage_Players_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Damage_Players.SelectedItems.Count == 0)
                return;
            // This local Player hides the static Player field inside this handler.
            int Player = DamagePlayer;
            FillList(LV_Type_Details, CurrentFight.TypeDetailsOld(Player), true, false);
            DT_Breakdown_DD.Rows.Clear();
            DT_Breakdown_DD_Details.Rows.Clear();
            // The DD breakdown runs only for numbers with an entry in IndividualDamageList; for
            // others the DD tables stay empty.
            if (CurrentFight.IndividualDamageList.ContainsKey(Player))
                CurrentFight.Breakdown_DD(Player);
            FillList(LV_All_DoTs, CurrentFight.Breakdown_All_DoTs(Player), true, true);
            FillList(LV_DoTs, CurrentFight.Breakdown_DoTs(Player), true, false);
            // Hit counts belong to a DoT selection, and the refilled LV_DoTs has none yet.
            LV_DoT_Hit_Counts.Items.Clear();
            ShowDamageAnalysis();

            // The graph uses every selected player, while the tables above use only the first.
            List<int> Players = SelectedNumbers(LV_Damage_Players);
            DamageGraph = CurrentFight.GraphPlayer(Players);
            DamageGraphNames = Players.Select(GetName).ToList();
            P_Damage_Graph.Invalidate();

            // Filling the attack types selects Total, which raises
            // DD_Hit_Attack_Type_SelectedIndexChanged and, through it, fills the crit list and the
            // hit spread.
            FillAttackTypes(DD_Hit_Attack_Type, CurrentFight.GetAtkTypes(Player));
        }

        /// <summary>
        /// Total and then the fight's attack types, with Total picked so the spread fills.
        /// </summary>
        private static void FillAttackTypes(ComboBox List, List<AttackType> Types)
        {
            List.Items.Clear();
            List.Items.Add(AttackType.Total);
            foreach (AttackType Type in Types)
                List.Items.Add(Type);
            // Clearing the items leaves the selection at -1, so setting 0 raises
            // SelectedIndexChanged and the dependent view fills.
            List.SelectedIndex = 0;
        }

        private void DGV_Breakdown_DD_SelectionChanged(object sender, EventArgs e)
        {
            string Spell = SelectedText(DGV_Breakdown_DD);
            // Details are cleared first, so losing the spell selection leaves the details table
            // empty.
            DT_Breakdown_DD_Details.Rows.Clear();
            if (Spell != null && CurrentFight != null)
                CurrentFight.Breakdown_DD_Details(DamagePlayer, Spell);
        }

        private void LV_DoTs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_DoTs.SelectedItems.Count > 0)
                FillList(LV_DoT_Hit_Counts, CurrentFight.Breakdown_DoT_Hit_Counts(DamagePlayer, LV_DoTs.SelectedItems[0].Text), false, false);
        }

        private void DD_Analysis_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDamageAnalysis();
        }

        /// <summary>
        /// Damage of the chosen players per interval, split or running.
        /// </summary>
        private void ShowDamageAnalysis()
        {
            if (CurrentFight == null || LV_Damage_Players.SelectedItems.Count == 0)
                return;
            // The interval comes from the combo box's text.
            long Interval = Convert.ToInt64(DD_Analysis_Interval.Text);
            List<ListViewItem> Rows = CurrentFight.DamageAnalysis(SelectedNumbers(LV_Damage_Players), Interval, DD_Analysis_Format.Text, Name2Num, Num2Name);
            LV_Damage_Analysis.Columns.Clear();
            LV_Damage_Analysis.Columns.Add("Player", 120);
            // Count starts at 1 because subitem 0 is the player. With interval 6 and four subitems
            // in the first row, the headers are "0s", "6s" and "12s".
            for (int Count = 1; Rows.Count > 0 && Count < Rows[0].SubItems.Count; Count++)
                LV_Damage_Analysis.Columns.Add(((Count - 1) * Interval) + "s", 60);
            FillList(LV_Damage_Analysis, Rows, false, false);
        }

        private void DD_Hit_Attack_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The crit list depends on the attack type, so it is rebuilt on each change.
            DD_Hit_Crit_Type.Items.Clear();
            if (DD_Hit_Attack_Type.SelectedItem == null)
                return;
            // Total comes first, and selecting index 0 raises
            // DD_Hit_Crit_Type_SelectedIndexChanged, which fills the spread.
            DD_Hit_Crit_Type.Items.Add(CriticalType.Total);
            foreach (CriticalType Type in CurrentFight.GetCritTypes(DamagePlayer, (AttackType)DD_Hit_Attack_Type.SelectedItem))
                DD_Hit_Crit_Type.Items.Add(Type);
            DD_Hit_Crit_Type.SelectedIndex = 0;
        }

        private void DD_Hit_Crit_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DD_Hit_Crit_Type.SelectedItem == null)
                return;
            // Both selections are cast back to their enums; the combos hold only values added by
            // FillAttackTypes and the crit handler above.
            HitSpread = CurrentFight.GetPlayerHits(DamagePlayer, (AttackType)DD_Hit_Attack_Type.SelectedItem, (CriticalType)DD_Hit_Crit_Type.SelectedItem);
            P_Hit_Graph.Invalidate();
        }

        private void LV_Healers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Healers.SelectedItems.Count == 0)
                return;
            DT_Breakdown_Healer_Healees.Rows.Clear();
            DT_Breakdown_Healer_Spells.Rows.Clear();
            CurrentFight.Breakdown_Healer_Healees(Healer);
            // Healee 0, the "Total" number, gives the healer's spells over all healees until a
            // healee row is picked.
            CurrentFight.Breakdown_Healer_Spells(Healer, 0);
        }

        private void DGV_Breakdown_Healer_Healees_SelectionChanged(object sender, EventArgs e)
        {
            string Name = SelectedText(DGV_Breakdown_Healer_Healees);
            if (Name == null || LV_Healers.SelectedItems.Count == 0)
                return;
            DT_Breakdown_Healer_Spells.Rows.Clear();
            // The healee's name from the grid is mapped back through GetNumber. An unregistered
            // name would get a new number here.
            CurrentFight.Breakdown_Healer_Spells(Healer, GetNumber(Name));
        }

        private void LV_Healees_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Healees.SelectedItems.Count == 0)
                return;
            DT_Breakdown_Healee_Healers.Rows.Clear();
            DT_Breakdown_Healee_Spells.Rows.Clear();
            CurrentFight.Breakdown_Healee_Healers(Healee);
            // Healer 0 gives the healee's spells from all healers until a healer row is picked.
            CurrentFight.Breakdown_Healee_Spells(0, Healee);
            List<ListViewItem> Heals = CurrentFight.HealOverTime(Healee);
            foreach (ListViewItem Item in Heals)
                Item.SubItems[1].Text = NameOf(Item.SubItems[1].Text);
            FillList(LV_Heal_Over_Time, Heals, false, false);
            HealGraph = CurrentFight.GraphHeals(Healee);
            P_Heal_Graph.Invalidate();
        }

        private void DGV_Breakdown_Healee_Healers_SelectionChanged(object sender, EventArgs e)
        {
            string Name = SelectedText(DGV_Breakdown_Healee_Healers);
            if (Name == null || LV_Healees.SelectedItems.Count == 0)
                return;
            DT_Breakdown_Healee_Spells.Rows.Clear();
            CurrentFight.Breakdown_Healee_Spells(GetNumber(Name), Healee);
        }

        private void LV_Tanks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Tanks.SelectedItems.Count == 0)
                return;
            DT_Breakdown_Tanking.Rows.Clear();
            // The tank's class is passed as well; ClassOf gives the enum's default value when none
            // is known.
            CurrentFight.Breakdown_Tanking(Tank, ClassOf(Tank));
            FillList(LV_Tanking_Attack_Types, CurrentFight.TankingAttackTypes(Tank), false, false);
            // Hit counts wait for an attack type to be picked in LV_Tanking_Attack_Types.
            LV_Tanking_Hit_Counts.Items.Clear();
            TankGraph = CurrentFight.GraphTank(Tank);
            P_Tank_Graph.Invalidate();
            FillAttackTypes(DD_Tank_Attack_Type, CurrentFight.GetTankAtkTypes(Tank));
        }

        private void LV_Tanking_Attack_Types_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Tanking_Attack_Types.SelectedItems.Count == 0)
                return;
            string Type = LV_Tanking_Attack_Types.SelectedItems[0].Text;
            // The "Total Melee" row maps to AttackType.Total; every other row's text is parsed as
            // an AttackType name.
            AttackType Attack = Type == "Total Melee" ? AttackType.Total : (AttackType)Enum.Parse(typeof(AttackType), Type);
            FillList(LV_Tanking_Hit_Counts, CurrentFight.TankingHitCounts(Tank, ClassOf(Tank), Attack), false, false);
        }

        private void DD_Tank_Attack_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DD_Tank_Attack_Type.SelectedItem == null)
                return;
            TankSpread = CurrentFight.GetTankHits(Tank, (AttackType)DD_Tank_Attack_Type.SelectedItem);
            P_Tank_Hit_Graph.Invalidate();
        }

        private void LV_Spells_Caster_Overview_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<int> Casters = SelectedNumbers(LV_Spells_Caster_Overview);
            if (Casters.Count == 0)
                return;
            // The spell list takes names in its first column, and the by-time list brings its own
            // header row.
            FillList(LV_Caster_Spells, CurrentFight.CasterSpells(Casters), false, true);
            FillList(LV_Caster_By_Time, CurrentFight.CasterByTime(Casters), true, false);
        }

        #endregion

        #region Graphs

        /// <summary>
        /// Series take colours by index, so a ninth series wraps back to black.
        /// </summary>
        private static readonly Color[] GraphColors = { Color.Black, Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown };

        private void P_Damage_Graph_Paint(object sender, PaintEventArgs e)
        {
            DrawSeries(e.Graphics, P_Damage_Graph.ClientSize, DamageGraph, DamageGraphNames, "Damage per second");
        }

        private void P_Heal_Graph_Paint(object sender, PaintEventArgs e)
        {
            // The heal and tank graphs hold ints, which are widened to long to fit DrawSeries.
            DrawSeries(e.Graphics, P_Heal_Graph.ClientSize, HealGraph == null ? null : new List<List<long>>() { HealGraph.Select(V => (long)V).ToList() },
                new List<string>() { GetName(Healee) }, "Healing received per second");
        }

        private void P_Tank_Graph_Paint(object sender, PaintEventArgs e)
        {
            DrawSeries(e.Graphics, P_Tank_Graph.ClientSize, TankGraph == null ? null : new List<List<long>>() { TankGraph.Select(V => (long)V).ToList() },
                new List<string>() { GetName(Tank) }, "Damage taken per second");
        }

        private void P_Hit_Graph_Paint(object sender, PaintEventArgs e)
        {
            DrawSpread(e.Graphics, P_Hit_Graph.ClientSize, HitSpread);
        }

        private void P_Tank_Hit_Graph_Paint(object sender, PaintEventArgs e)
        {
            DrawSpread(e.Graphics, P_Tank_Hit_Graph.ClientSize, TankSpread);
        }

        /// <summary>
        /// One line per series over the seconds of the fight, with a legend.
        /// </summary>
        private static void DrawSeries(Graphics G, Size Area, List<List<long>> Series, List<string> Names, string Title)
        {
            G.Clear(Color.White);
            if (Series == null || Series.Count == 0 || Series[0].Count == 0)
                return;
            // The plot starts at (50, 25), leaving 25 px above for the title and 55 px below for
            // the time label and legend. Each side is at least 10 px, even on tiny panels.
            Rectangle Plot = new Rectangle(50, 25, Math.Max(10, Area.Width - 70), Math.Max(10, Area.Height - 55));
            // Max is at least 1, so an all-zero fight does not divide by zero. DefaultIfEmpty lets
            // an empty series count as 0.
            long Max = Math.Max(1, Series.Max(S => S.DefaultIfEmpty(0).Max()));
            // X positions are spaced by the first series' length.
            int Points = Series[0].Count;
            using (Font Small = new Font("Arial", 8))
            {
                G.DrawString(Title, Small, Brushes.Black, 50, 5);
                G.DrawRectangle(Pens.Gray, Plot);
                G.DrawString(Max.ToString("N0"), Small, Brushes.Black, 0, Plot.Top);
                G.DrawString("0", Small, Brushes.Black, 35, Plot.Bottom - 10);
                G.DrawString((Points - 1) + "s", Small, Brushes.Black, Plot.Right - 20, Plot.Bottom + 3);
                for (int Index = 0; Index < Series.Count; Index++)
                {
                    Color Colour = GraphColors[Index % GraphColors.Length];
                    // With a 400 px wide plot and 5 points, x steps 0, 100, 200, 300, 400 from the
                    // left. A value equal to Max reaches the top, and 0 sits on the bottom edge.
                    PointF[] Line = Series[Index].Select((Value, X) => new PointF(Plot.Left + (Points == 1 ? 0 : X * (float)Plot.Width / (Points - 1)),
                        Plot.Bottom - Value * (float)Plot.Height / Max)).ToArray();
                    using (Pen LinePen = new Pen(Colour, 2))
                        if (Line.Length > 1)
                            G.DrawLines(LinePen, Line);
                        else
                            G.DrawEllipse(LinePen, Line[0].X - 2, Line[0].Y - 2, 4, 4);
                    using (Brush Label = new SolidBrush(Colour))
                        G.DrawString(Names != null && Index < Names.Count ? Names[Index] : "", Small, Label, Plot.Left + 5 + 110 * Index, Plot.Bottom + 15);
                }
            }
        }

        /// <summary>
        /// Bars of how often each hit size landed; the list holds value, count pairs.
        /// </summary>
        private static void DrawSpread(Graphics G, Size Area, List<long> Pairs)
        {
            G.Clear(Color.White);
            if (Pairs == null || Pairs.Count < 2)
                return;
            // The margins leave room for the count label on the left and two rows of value labels
            // below.
            Rectangle Plot = new Rectangle(40, 10, Math.Max(10, Area.Width - 60), Math.Max(10, Area.Height - 50));
            // Bars is Count / 2, so an odd trailing value is ignored.
            int Bars = Pairs.Count / 2;
            // Starting at 1 keeps the height division safe when every count is 0.
            long MaxCount = 1;
            // Counts sit at the odd indexes and hit sizes at the even ones.
            for (int Index = 1; Index < Pairs.Count; Index += 2)
                MaxCount = Math.Max(MaxCount, Pairs[Index]);
            float Width = (float)Plot.Width / Bars;
            using (Font Small = new Font("Arial", 7))
            {
                G.DrawRectangle(Pens.Gray, Plot);
                G.DrawString(MaxCount.ToString(), Small, Brushes.Black, 5, Plot.Top);
                for (int Bar = 0; Bar < Bars; Bar++)
                {
                    float Height = Pairs[Bar * 2 + 1] * (float)Plot.Height / MaxCount;
                    G.FillRectangle(Brushes.SteelBlue, Plot.Left + Bar * Width + 1, Plot.Bottom - Height, Math.Max(1, Width - 2), Height);
                    // Up to 30 bars are all labelled. Beyond that every (Bars / 15)th bar is
                    // labelled, so 60 bars label every 4th, 15 labels in all.
                    if (Bars <= 30 || Bar % (Bars / 15) == 0)
                        G.DrawString(Pairs[Bar * 2].ToString(), Small, Brushes.Black, Plot.Left + Bar * Width, Plot.Bottom + 3 + (Bar % 2) * 10);
                }
            }
        }

        #endregion

        #region Send, Export, Combine

        /// <summary>
        /// Longest piece of a split send, what one chat line takes.
        /// </summary>
        private const int ChatLineLength = 255;
        /// <summary>
        /// Pieces of a split send still waiting; the first is taken at once and TMR_Delay_Send
        /// takes the rest.
        /// </summary>
        private Queue<string> SendQueue = new Queue<string>();

        /// <summary>
        /// The overview damage rows of any fight, Total first; the shown overview is put back.
        /// </summary>
        private List<object[]> OverviewRows(Fight SelectedFight, bool Combine)
        {
            // Fills the shared overview table for any fight, copies the rows out as ItemArrays,
            // and then ShowOverview refills the table from CurrentFight. The copy must happen
            // before that refill.
            DataTable Table = Combine ? DT_Overview_Damage_Combined : DT_Overview_Damage_Individual;
            Table.Rows.Clear();
            SelectedFight.Overview_Damage(Combine);
            List<object[]> Rows = Table.Rows.Cast<DataRow>().Select(R => R.ItemArray).ToList();
            ShowOverview();
            return Rows;
        }

        /// <summary>
        /// The damage parse of a fight as one chat line, built from the overview rows and the
        /// columns that Send Options choose.
        /// </summary>
        public string SendText(Fight SelectedFight)
        {
            List<object[]> Rows = OverviewRows(SelectedFight, CB_Combine_Pets.Checked);
            List<string> Fields = new List<string>();
            // The opponent fields are placed before any player fields.
            if (Options.ShowOpponent)
            {
                Fields.Add(SelectedFight.OpponentName + " in " + SelectedFight.Duration + "s");
                Fields.Add("Total " + SelectedFight.OpponentQDPS.DamageTaken);
            }
            int Rank = 0;
            // The Total row is skipped and ShowTopPlayers limits how many players follow. Rank
            // counts only the players shown, so numbering starts at 1.
            foreach (object[] Row in Rows.Where(R => (string)R[0] != "Total").Take(Options.ShowTopPlayers))
            {
                List<string> Parts = new List<string>() { (++Rank) + ". " + Row[0] };
                if (Options.ShowTotalDamage)
                    Parts.Add(Row[1].ToString());
                if (Options.ShowSDPS)
                    Parts.Add(Row[5] + (Options.ShowSDPSDPSDesc ? " sdps" : ""));
                if (Options.ShowDPS)
                    Parts.Add(Row[4] + (Options.ShowSDPSDPSDesc ? " dps" : ""));
                if (Options.ShowPercentage)
                    Parts.Add(Convert.ToDouble(Row[2]).ToString("0.0", CultureInfo.InvariantCulture) + "%");
                // Players with no special cast get no brackets.
                if (Options.ShowSpecials && (string)Row[11] != "")
                    Parts.Add("(" + Row[11] + ")");
                Fields.Add(string.Join(" ", Parts));
            }
            // The channel, a space, and then the fields joined by " <separator> "; Send relies on
            // this exact form to split the line.
            return Options.DefaultOutputChannel + " " + string.Join(" " + Options.DefaultSeparator + " ", Fields);
        }

        /// <summary>
        /// Puts a fight's parse on the clipboard: whole, or with AutoSendSplit one chat-sized
        /// piece now and the next on each TMR_Delay_Send tick.
        /// </summary>
        public void Send(Fight SelectedFight)
        {
            string Line = SendText(SelectedFight);
            // Leftover pieces of an earlier send are dropped so they cannot interleave with this
            // one.
            SendQueue.Clear();
            // The whole line goes at once when splitting is off or the line fits the 255 limit.
            if (!Options.AutoSendSplit || Line.Length <= ChatLineLength)
            {
                Clipboard.SetText(Line);
                return;
            }
            string Piece = Options.DefaultOutputChannel;
            // Strips the channel and the space after it, then splits on the same " <separator> "
            // join that SendText used, giving back the fields.
            foreach (string Field in Line.Substring(Options.DefaultOutputChannel.Length + 1).Split(new[] { " " + Options.DefaultSeparator + " " }, StringSplitOptions.None))
            {
                // A piece is flushed when adding the separator, its two spaces and the field would
                // pass 255. A 240-character piece, a one-character separator and a 20-character
                // field give 263. A piece holding only the channel always takes the next field, so
                // one oversized field still gets sent.
                if (Piece != Options.DefaultOutputChannel && Piece.Length + Options.DefaultSeparator.Length + Field.Length + 2 > ChatLineLength)
                {
                    SendQueue.Enqueue(Piece);
                    Piece = Options.DefaultOutputChannel;
                }
                // The first field after the channel follows a single space; later fields follow
                // the separator with a space on each side.
                Piece += (Piece == Options.DefaultOutputChannel ? " " : " " + Options.DefaultSeparator + " ") + Field;
            }
            SendQueue.Enqueue(Piece);
            TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;
            // The tick handler is called directly so the first piece reaches the clipboard at
            // once, and it switches the timer on while pieces remain.
            TMR_Delay_Send_Tick(null, EventArgs.Empty);
        }

        private void TMR_Delay_Send_Tick(object sender, EventArgs e)
        {
            if (SendQueue.Count > 0)
                Clipboard.SetText(SendQueue.Dequeue());
            // The timer switches itself off once the queue is empty.
            TMR_Delay_Send.Enabled = SendQueue.Count > 0;
        }

        private void MI_Send_Click(object sender, EventArgs e)
        {
            if (CurrentFight != null)
                Send(CurrentFight);
        }

        /// <summary>
        /// Joins the chosen fights into one new fight, each placed right after the one before.
        /// </summary>
        public Fight CombineFights(List<Fight> Chosen)
        {
            // Sorting by Start makes each part follow the one before in time.
            Chosen = Chosen.OrderBy(F => F.Start).ToList();
            // Repeated opponents appear once in the name. Two fights against A and one against B
            // give "Combined: A, B".
            int Opponent = GetNumber("Combined: " + string.Join(", ", Chosen.Select(F => F.OpponentName).Distinct()));
            Fight Combined = new Fight()
            {
                MainScreen = this,
                Opponent = Opponent,
                OpponentName = GetName(Opponent),
                OpponentQDPS = new QuickDPS(Opponent),
                Zone = Chosen[0].Zone,
                Party = Chosen[0].Party,
                CombinedFightCount = 0
            };
            foreach (Fight Part in Chosen)
            {
                // The offset is 0 while the combined fight has no damage entries yet, as for the
                // first part. Otherwise it is Part.Start - (Combined.End + 1): a combined End of
                // 1000 and a part starting at 1200 give 199. The same offset is passed for the
                // part's damage, spells and heals.
                long Offset = Combined.MasterDamageList.Count == 0 ? 0 : Part.Start - (Combined.End + 1);
                Part.CombineFights(Combined, Opponent, Offset);
                foreach (Spell CurrentSpell in Part.MasterSpellList)
                    Combined.CombineFightSpells(CurrentSpell, Offset);
                foreach (Heal CurrentHeal in Part.MasterHealList)
                    Combined.CombineFightHeals(CurrentHeal, Offset);
            }
            // The combined fight is added like one read from the log, so it is numbered, listed
            // and can be selected.
            AddFight(Combined);
            return Combined;
        }

        private void MI_Combine_Fights_Click(object sender, EventArgs e)
        {
            // At least two fights must be selected.
            if (LV_Fights.SelectedItems.Count > 1)
                CombineFights(LV_Fights.SelectedItems.Cast<ListViewItem>().Select(I => (Fight)I.Tag).ToList());
        }

        /// <summary>
        /// Writes the selected fight as "XML" (the picked attacker's spreadsheet), "Tank" (the
        /// picked tank's CSV) or "Summary" (JSON).
        /// </summary>
        public void ExportFight(string Kind, string FileName)
        {
            // With no attacker or tank picked, the export falls back to PlayerNumber. Any Kind
            // other than "XML" or "Tank" writes the JSON summary.
            if (Kind == "XML")
                File.WriteAllLines(FileName, CurrentFight.ExportXML(Num2Name, LV_Damage_Players.SelectedItems.Count > 0 ? DamagePlayer : PlayerNumber));
            else if (Kind == "Tank")
                File.WriteAllLines(FileName, CurrentFight.ExportTankDetails(LV_Tanks.SelectedItems.Count > 0 ? Tank : PlayerNumber));
            else
                File.WriteAllText(FileName, new Export.FightSummary(CurrentFight, Num2Name, Num2Class).ToJson());
        }

        private void ExportWithDialog(string Kind, string Filter)
        {
            if (CurrentFight == null)
                return;
            // The dialog opens in the folder of the last loaded log.
            SaveFileDialog sfd = new SaveFileDialog() { InitialDirectory = Options.DefaultPath, Filter = Filter, Title = "Export " + CurrentFight.OpponentName };
            if (sfd.ShowDialog(this) == DialogResult.OK)
                ExportFight(Kind, sfd.FileName);
        }

        private void MI_Export_XML_Click(object sender, EventArgs e)
        {
            ExportWithDialog("XML", "Spreadsheet XML|*.xml");
        }

        private void MI_Export_Tank_Details_Click(object sender, EventArgs e)
        {
            ExportWithDialog("Tank", "CSV|*.csv");
        }

        private void MI_Export_Summary_Click(object sender, EventArgs e)
        {
            ExportWithDialog("Summary", "JSON|*.json");
        }

        #endregion

        #region Overlays

        /// <summary>
        /// The overlay stored in Options under a name: LiveDPS1, LiveDPS2, CompletedDPS or
        /// LiveTanking.
        /// </summary>
        internal static TextOutput Overlay(string Name)
        {
            // Any name other than the first three gets the tanking overlay.
            switch (Name)
            {
                case "LiveDPS1": return Options.LiveDPS1;
                case "LiveDPS2": return Options.LiveDPS2;
                case "CompletedDPS": return Options.CompletedDPS;
                default: return Options.LiveTankingOverlay;
            }
        }

        private static bool ShowOption(string Name)
        {
            switch (Name)
            {
                case "LiveDPS1": return Options.ShowLiveDPSOverlay1;
                case "LiveDPS2": return Options.ShowLiveDPSOverlay2;
                case "CompletedDPS": return Options.ShowCompletedDPSOverlay;
                default: return Options.ShowLiveTanking1;
            }
        }

        /// <summary>
        /// One of an overlay's stored X, Y, W and H options.
        /// </summary>
        internal static FieldInfo OverlayField(string Name, string Part)
        {
            // The field name is "<Name>_<Part>", such as "LiveDPS1_X"; null comes back when no
            // such field exists.
            return typeof(Options).GetField(Name + "_" + Part, BindingFlags.Public | BindingFlags.Static);
        }

        /// <summary>
        /// Puts an overlay at its stored place and size, in the overlay colour.
        /// </summary>
        internal static void PlaceOverlay(string Name)
        {
            TextOutput Shown = Overlay(Name);
            Shown.SetColour(Options.OverlayColor);
            // The stored values are cast to int, so these fields must be ints.
            Shown.SetViewSize((int)OverlayField(Name, "X").GetValue(null), (int)OverlayField(Name, "Y").GetValue(null),
                (int)OverlayField(Name, "W").GetValue(null), (int)OverlayField(Name, "H").GetValue(null));
        }

        /// <summary>
        /// Shows the overlays that the Show options turn on while a log is monitored.
        /// </summary>
        private void ShowOverlays(bool Monitoring)
        {
            // When not monitoring, all four overlays are hidden; when monitoring, only those whose
            // Show option is on appear.
            foreach (string Name in new[] { "LiveDPS1", "LiveDPS2", "CompletedDPS", "LiveTanking" })
            {
                if (Monitoring && ShowOption(Name))
                {
                    PlaceOverlay(Name);
                    Overlay(Name).Show();
                }
                else
                    Overlay(Name).Hide();
            }
            // TMR_Overlay runs only while a log is monitored.
            TMR_Overlay.Enabled = Monitoring;
        }

        /// <summary>
        /// Numbers above the rounding options shown in thousands or millions.
        /// </summary>
        private static string Rounded(long Value)
        {
            // Millions are tested first, so a value above both limits gets "m". The tests are
            // strict, so a value equal to a limit stays plain. With RoundToThousandsAfter at 9999,
            // 12345 becomes "12.3k".
            if (Value > Options.RoundToMillionsAfter)
                return Math.Round(Value / 1000000d, 1).ToString("N1") + "m";
            if (Value > Options.RoundToThousandsAfter)
                return Math.Round(Value / 1000d, 1).ToString("N1") + "k";
            return Value.ToString();
        }

        /// <summary>
        /// The players of a running fight for the live bars, highest damage first, with their
        /// names in the same order.
        /// </summary>
        internal List<QuickDPS> LivePlayers(Fight Live, out List<string> Names)
        {
            // Only players who dealt damage are kept. LiveDPSCombinePets picks between the
            // per-player and the pets-combined figures.
            QuickDPS[] Players = (Options.LiveDPSCombinePets ? Live.CombinedQDPS : Live.IndividualQDPS).Values.Where(Q => Q.DamageDealt > 0).ToArray();
            Array.Sort(Players, new QuickDPSComparer());
            Array.Reverse(Players);
            // Names stay in the same order as the returned players.
            Names = Players.Select(Q => GetName(Q.player)).ToList();
            return Players.ToList();
        }

        /// <summary>
        /// The 17 values of the second live overlay: opponent, total damage and DPS, the player's
        /// damage and DPS, then name, damage and DPS of the top four attackers.
        /// </summary>
        internal List<string> LiveValues(Fight Live)
        {
            List<QuickDPS> Players = LivePlayers(Live, out List<string> Names);
            // This matches the player's own row, or their "<Player> + pets" row when pets are
            // combined.
            int OwnIndex = Names.FindIndex(Name => Name == Player || Name.StartsWith(Player + " "));
            // With no row for the player, their damage and DPS show as 0.
            QuickDPS Own = OwnIndex < 0 ? null : Players[OwnIndex];
            List<string> Values = new List<string>() { Live.OpponentName, Rounded(Live.OpponentQDPS.DamageTaken), Rounded(Live.TotalPCDPS),
                Rounded(Own == null ? 0 : Own.DamageDealt), Rounded(Own == null ? 0 : Own.PlayerDPS) };
            // Four slots of three values; missing attackers are padded with "" so the list keeps
            // its fixed length.
            for (int Index = 0; Index < 4; Index++)
                if (Index < Players.Count)
                    Values.AddRange(new[] { Names[Index], Rounded(Players[Index].DamageDealt), Rounded(Players[Index].PlayerDPS) });
                else
                    Values.AddRange(new[] { "", "", "" });
            return Values;
        }

        /// <summary>
        /// The tanking overlay's values for the player: heading, the Fight's live tanking figures,
        /// status and the rampage target's name as RT.
        /// </summary>
        internal List<string> TankingValues(Fight Live)
        {
            List<string> Figures = Live.LiveTanking(PlayerNumber);
            // Fewer than seven figures gives null, and the tanking overlay keeps its last values.
            if (Figures.Count < 7)
                return null;
            List<string> Values = new List<string>() { Player + " tanking " + Live.OpponentName };
            Values.AddRange(Figures.Take(6));
            // A second figure of "0" is shown as "Off tank".
            Values.Add(Figures[1] == "0" ? "Off tank" : "Tanking");
            // The seventh figure is a registry number; "0" leaves the rampage target blank.
            Values.Add(Figures[6] == "0" ? "" : GetName(Convert.ToInt32(Figures[6])));
            return Values;
        }

        /// <summary>
        /// Feeds the live overlays from the running fight and ticks all three draw countdowns.
        /// </summary>
        private void TMR_Overlay_Tick(object sender, EventArgs e)
        {
            Fight Live = Parser.LatestFight();
            // Live DPS is fed only once the opponent took MinDamageLiveDPS and PlayerHits is above
            // 0; LiveDPS1 also needs at least one player with damage.
            if (Live != null && Live.OpponentQDPS.DamageTaken >= Options.MinDamageLiveDPS && Live.PlayerHits > 0)
            {
                List<QuickDPS> Players = LivePlayers(Live, out List<string> Names);
                if (Options.ShowLiveDPSOverlay1 && Players.Count > 0)
                    Options.LiveDPS1.SetLive(Live.OpponentName, Live.OpponentQDPS.DamageTaken, Live.TotalPCDPS, Live.Duration, Names, Players, Player,
                        Options.ShowTopLivePlayers, Options.RoundToThousandsAfter, Options.RoundToMillionsAfter);
                if (Options.ShowLiveDPSOverlay2)
                    Options.LiveDPS2.SetLive(LiveValues(Live));
            }
            // Tanking is fed only once the opponent has dealt MinDamageLiveTanking.
            if (Live != null && Options.ShowLiveTanking1 && Live.OpponentQDPS.DamageDealt >= Options.MinDamageLiveTanking)
            {
                List<string> Values = TankingValues(Live);
                if (Values != null)
                    Options.LiveTankingOverlay.SetTanking(Values);
            }
            // Drawing runs on every tick, even when no new values were set above.
            Options.LiveDPS1.DrawLive();
            Options.LiveDPS2.DrawLive();
            Options.CompletedDPS.DrawDPS();
            Options.LiveTankingOverlay.DrawTanking();
        }

        /// <summary>
        /// The table of a finished fight for the completed overlay: a heading row, then the
        /// players in overview order.
        /// </summary>
        internal List<List<string>> CompletedRows(Fight Ended)
        {
            // Six columns, each starting with its heading. Entry i + 1 of every column belongs to
            // the same player.
            List<List<string>> Columns = new List<List<string>>() {
                new List<string>() { "Name" }, new List<string>() { "Damage" }, new List<string>() { "%" },
                new List<string>() { "DPS" }, new List<string>() { "SDPS" }, new List<string>() { "#" } };
            // Pets are combined here according to LiveDPSCombinePets, not the checkbox.
            foreach (object[] Row in OverviewRows(Ended, Options.LiveDPSCombinePets).Where(R => (string)R[0] != "Total"))
            {
                Columns[0].Add((string)Row[0]);
                Columns[1].Add(Row[1].ToString());
                // Formatted in the current culture, unlike the invariant format used by SendText.
                Columns[2].Add(Convert.ToDouble(Row[2]).ToString("0.0") + "%");
                Columns[3].Add(Row[4].ToString());
                Columns[4].Add(Row[5].ToString());
                // Index 13 is the Rank column of the overview layout.
                Columns[5].Add(Row[13].ToString());
            }
            return Columns;
        }

        private void ShowCompletedFight(Fight Ended)
        {
            List<List<string>> Columns = CompletedRows(Ended);
            ClassType Own = ClassOf(PlayerNumber);
            // When the player's own class is unknown the set stays empty. Otherwise it holds the
            // listed names whose class matches the player's.
            HashSet<string> SameClass = new HashSet<string>(Columns[0].Where(Name => Own != ClassType.Unknown && Name2Num.ContainsKey(Name) && ClassOf(Name2Num[Name]) == Own));
            // With combined rows the kill shot goes to the "<Owner> + pets" row of the killer's pair.
            string Killer = GetName(Ended.SlainBy);
            // The pair index comes from the pet list, or else from the owner list, where IndexOf
            // finds that owner's first pair; it is -1 when the killer is in neither.
            int Pair = GlobalPetList.Contains(Ended.SlainBy) ? GlobalPetList.IndexOf(Ended.SlainBy) : GlobalOwnerList.IndexOf(Ended.SlainBy);
            // The combined name is used only when that row is actually listed.
            if (Options.LiveDPSCombinePets && Pair >= 0 && Columns[0].Contains(GetName(GlobalCombinedList[Pair])))
                Killer = GetName(GlobalCombinedList[Pair]);
            Options.CompletedDPS.DisplayTime = Options.ShowCompletedFightsFor;
            Options.CompletedDPS.SetDPS(Ended.OpponentName, Ended.Duration.ToString(), Columns[0], Columns[1], Columns[2], Columns[3], Columns[4], Columns[5],
                SameClass, Killer);
        }

        private void MI_Move_Overlay_Click(object sender, EventArgs e)
        {
            // The menu item's Tag names the overlay to move.
            string Name = (string)((ToolStripItem)sender).Tag;
            LocationAdjust Adjust = new LocationAdjust(Name);
            switch (Name)
            {
                // The adjuster is kept in the Options field that belongs to that overlay.
                case "LiveDPS1": Options.LiveDPS1Adjust = Adjust; break;
                case "LiveDPS2": Options.LiveDPS2Adjust = Adjust; break;
                case "CompletedDPS": Options.CompletedAdjust = Adjust; break;
                default: Options.TankingAdjust = Adjust; break;
            }
            Adjust.ShowDialog(this);
            // After the dialog, the overlay is hidden again unless it is monitored and switched
            // on.
            if (MonitoredFile == null || !ShowOption(Name))
                Overlay(Name).Hide();
        }

        #endregion

        #region Loot, Randoms, Factions, Backup

        /// <summary>
        /// Lists the loot, faction changes and random groups read so far.
        /// </summary>
        private void ShowRecords()
        {
            // Each list is rebuilt from scratch on every call.
            LV_Loot.Items.Clear();
            foreach (Loot Item in Loots)
                LV_Loot.Items.Add(new ListViewItem(new string[] { Item.Looter, Item.Item, Item.Quantity, Item.Corpse, Item.Zone, Item.Time.ToString("yyyy-MM-dd HH:mm:ss") }));
            LV_Factions.Items.Clear();
            foreach (Faction Change in Factions)
                LV_Factions.Items.Add(new ListViewItem(new string[] { Change.Name, Change.Amount, Change.Time.ToString("yyyy-MM-dd HH:mm:ss"), Change.Zone }));
            LV_Random_Groups.Items.Clear();
            LV_Randoms.Items.Clear();
            foreach (List<Random> Group in RandomGroups())
                LV_Random_Groups.Items.Add(new ListViewItem(new string[] { Group[0].Randomrange, Group.Min(R => R.Timestamp).ToString("yyyy-MM-dd HH:mm:ss"), Group.Count.ToString() }) { Tag = Group });
        }

        /// <summary>
        /// Rolls of one range belong together until RandomTimeout minutes after the group's first
        /// roll; each group is ordered highest roll first.
        /// </summary>
        internal List<List<Random>> RandomGroups()
        {
            List<List<Random>> Groups = new List<List<Random>>();
            foreach (Random Roll in Randoms)
            {
                // Only the latest group with the same range can take a roll.
                List<Random> Open = Groups.LastOrDefault(G => G[0].Randomrange == Roll.Randomrange);
                // With RandomTimeout 10 and rolls of one range at 20:00, 20:03 and 20:12, the
                // first two share a group, and 20:12 opens a new one because it is past 20:10.
                if (Open == null || Roll.Timestamp > Open[0].Timestamp.AddMinutes(Options.RandomTimeout))
                    Groups.Add(Open = new List<Random>());
                Open.Add(Roll);
            }
            // Each group is sorted by roll value as a number, with earlier rolls first on ties.
            return Groups.Select(G => G.OrderByDescending(R => long.Parse(R.Roll)).ThenBy(R => R.Timestamp).ToList()).ToList();
        }

        private List<Random> SelectedRandomGroup()
        {
            if (LV_Random_Groups.SelectedItems.Count == 0)
                return null;
            // The Tag set by ShowRecords holds the group.
            return (List<Random>)LV_Random_Groups.SelectedItems[0].Tag;
        }

        private void LV_Random_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            LV_Randoms.Items.Clear();
            List<Random> Group = SelectedRandomGroup();
            if (Group != null)
                foreach (Random Roll in Group)
                    LV_Randoms.Items.Add(new ListViewItem(new string[] { Roll.Roller, Roll.Roll, Roll.Timestamp.ToString("HH:mm:ss") }));
        }

        /// <summary>
        /// Copies the top RandomAmountToSend rolls of the picked group as one chat line.
        /// </summary>
        private void B_Send_Randoms_Click(object sender, EventArgs e)
        {
            List<Random> Group = SelectedRandomGroup();
            if (Group == null)
                return;
            string Line = Options.DefaultOutputChannel + " Random " + Group[0].Randomrange + ": " +
                string.Join(", ", Group.Take(Options.RandomAmountToSend).Select(R => R.Roller + " " + R.Roll));
            Clipboard.SetText(Line);
        }

        /// <summary>
        /// Search page of an item on the site that General Options name.
        /// </summary>
        internal static string ItemSearchUrl(string Item)
        {
            // The item name is escaped so spaces and symbols survive in the query.
            string Name = Uri.EscapeDataString(Item);
            // Any ItemSearch value not matched by the first three cases uses the last site.
            switch (Options.ItemSearch)
            {
                case "EQItems": return "https://eqitems.13th-floor.org/search?name=" + Name;
                case "Lucy": return "https://lucy.allakhazam.com/itemlist.html?searchtext=" + Name;
                case "Allakhazam": return "https://everquest.allakhazam.com/search.html?q=" + Name;
                default: return "https://www.eqresource.com/itemsearch.php?name=" + Name;
            }
        }

        private void LV_Loot_DoubleClick(object sender, EventArgs e)
        {
            if (LV_Loot.SelectedItems.Count == 0)
                return;
            try
            {
                // Subitem 1 is the Item column. The search address is passed to Process.Start to
                // open.
                System.Diagnostics.Process.Start(ItemSearchUrl(LV_Loot.SelectedItems[0].SubItems[1].Text));
            }
            catch (Exception Error)
            {
                // Any failure to start a handler for the address is reported instead of being
                // thrown.
                MessageBox.Show(this, "No browser could be started:\n" + Error.Message, "VelroVel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static string BackupFolderPath()
        {
            // Trailing slashes are trimmed, and this one path is used for the existence check, the
            // file paths and the status text.
            return Options.BackupFolder.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Writes the loaded log's lines of each kind ticked in Backup Options into BackupFolder,
        /// one file per kind.
        /// </summary>
        public void SelectiveBackup()
        {
            // Both the loaded log and the backup folder must exist before anything is read.
            if (!File.Exists(Options.Fileloaded) || !Directory.Exists(BackupFolderPath()))
            {
                MessageBox.Show(this, "Load a log and choose a backup folder in General Options first.", "VelroVel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The keys become part of the output file names and are matched against what
            // LogParser.LineKind returns.
            Dictionary<string, bool> Ticked = new Dictionary<string, bool>() {
                { "Chat", Options.BackupChat }, { "Loot", Options.BackupLoot }, { "Coin", Options.BackupCoin }, { "AdvancedLoot", Options.BackupAdvancedLoot },
                { "Random", Options.BackupRandom }, { "Faction", Options.BackupFaction }, { "Parcel", Options.BackupParcels } };
            // Only ticked kinds get a list, so lines of any other kind are dropped.
            Dictionary<string, List<string>> Kept = Ticked.Where(K => K.Value).ToDictionary(K => K.Key, K => new List<string>());
            // FileShare.ReadWrite lets the log be read while another handle keeps it open for
            // writing.
            using (FileStream Stream = new FileStream(Options.Fileloaded, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader Reader = new StreamReader(Stream))
                for (string Line = Reader.ReadLine(); Line != null; Line = Reader.ReadLine())
                {
                    // The text after the 26-character stamp, with leading spaces removed. Lines
                    // shorter than 27 characters have no text and are skipped.
                    string Kind = Line.Length < 27 ? null : LogParser.LineKind(Line.Substring(26).TrimStart());
                    if (Kind != null && Kept.ContainsKey(Kind))
                        Kept[Kind].Add(Line);
                }
            string Name = Path.GetFileNameWithoutExtension(Options.Fileloaded);
            foreach (KeyValuePair<string, List<string>> Kind in Kept)
                File.WriteAllLines(Path.Combine(BackupFolderPath(), Name + "_" + Kind.Key + ".txt"), Kind.Value);
            L_Status.Text = "Backed up " + string.Join(", ", Kept.Keys) + " lines to " + BackupFolderPath();
        }

        /// <summary>
        /// Copies the monitored log into BackupFolder and empties it once it passes Megabytes.
        /// </summary>
        private void TMR_Auto_Backup_Tick(object sender, EventArgs e)
        {
            // When nothing is monitored, the auto-monitor file is checked instead.
            string Log = MonitoredFile ?? Options.DefaultAutoMonitorFile;
            if (!Options.BackupLogfiles || !File.Exists(Log) || !Directory.Exists(BackupFolderPath()))
                return;
            // The long cast comes before the multiply, so large settings do not overflow int: 3000
            // MB is 3,145,728,000 bytes, above int's maximum.
            if (new FileInfo(Log).Length <= (long)Options.Megabytes * 1024 * 1024)
                return;
            // The copy is named after the log with a date-time suffix, so successive backups get
            // different names.
            string Copy = Path.Combine(BackupFolderPath(), Path.GetFileNameWithoutExtension(Log) + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt");
            File.Copy(Log, Copy);
            // Opening with FileMode.Truncate and disposing at once empties the log in place
            // without deleting the file.
            using (new FileStream(Log, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite)) { }
            L_Status.Text = "Backed up " + Log + " to " + Copy;
        }

        #endregion

        #region Menu

        private string PickLogFile()
        {
            OpenFileDialog ofd = new OpenFileDialog()
            {
                InitialDirectory = Options.DefaultPath,
                Filter = "EQ Log Files|*.txt|All Files|*.*",
                Title = "Select an EverQuest Log File"
            };
            // Gives null on cancel or when CheckFile refuses the file; CheckFile has already shown
            // its message.
            if (ofd.ShowDialog(this) == DialogResult.OK && CheckFile(ofd.FileName))
                return ofd.FileName;
            return null;
        }

        private void MI_Open_Log_Click(object sender, EventArgs e)
        {
            string FileName = PickLogFile();
            if (FileName != null)
                Last_Loaded_Click(FileName, e, "Open");
        }

        private void MI_Monitor_Log_Click(object sender, EventArgs e)
        {
            string FileName = PickLogFile();
            if (FileName != null)
                Last_Loaded_Click(FileName, e, "Monitor");
        }

        private void MI_Stop_Monitoring_Click(object sender, EventArgs e)
        {
            StopMonitoring();
        }

        private void MI_Exit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which stops monitoring.
            Close();
        }

        private void MI_General_Options_Click(object sender, EventArgs e)
        {
            // Each options dialog gets this window, and ShowDialog keeps it modal over this
            // window.
            new GeneralOptions(this).ShowDialog(this);
        }

        private void MI_Advanced_Options_Click(object sender, EventArgs e)
        {
            new AdvancedOptions(this).ShowDialog(this);
            // Save restarts the program; under Mono the exit from inside the dialog leaves this
            // window's message loop running after the window is gone
            if (IsDisposed)
                Environment.Exit(0);
        }

        private void MI_Backup_Options_Click(object sender, EventArgs e)
        {
            new BackupOptions(this).ShowDialog(this);
        }

        private void MI_Send_Options_Click(object sender, EventArgs e)
        {
            new SendOptions(this).ShowDialog(this);
        }

        private void MainScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends and closes any monitored log's fights and hides the overlays before the window
            // goes away.
            StopMonitoring();
        }

        #endregion
    }
}
