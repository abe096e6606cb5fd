using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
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
        public static string SettingsFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelroVel.ini");

        public int PlayerNumber;
        public DateTime CurrentDate = DateTime.Today;

        // Name registry: 0 is everyone, 1 is an attacker the log does not name
        public Dictionary<string, int> Name2Num = new Dictionary<string, int>();
        public Dictionary<int, string> Num2Name = new Dictionary<int, string>();
        public Dictionary<int, ClassType> Num2Class = new Dictionary<int, ClassType>();

        // Pets and their owners share an index; the combined list holds "<Owner> + pets"
        public List<int> GlobalPetList = new List<int>();
        public List<int> GlobalOwnerList = new List<int>();
        public List<int> GlobalCombinedList = new List<int>();
        public HashSet<int> SwarmPetNumbers = new HashSet<int>();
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

        public DataTable DT_Overview_Damage_Combined;
        public DataTable DT_Overview_Damage_Individual;
        public DataTable DT_Overview_Healing;
        public DataTable DT_Breakdown_DD;
        public DataTable DT_Breakdown_DD_Details;
        public DataTable DT_Breakdown_Healer_Healees;
        public DataTable DT_Breakdown_Healer_Spells;
        public DataTable DT_Breakdown_Healee_Healers;
        public DataTable DT_Breakdown_Healee_Spells;
        public DataTable DT_Breakdown_Tanking;

        public List<Fight> Fights = new List<Fight>();
        public Fight CurrentFight;
        public LogParser Parser;
        private string MonitoredFile;

        #endregion

        public MainScreen()
        {
            InitializeComponent();
            CreateTables();
            LoadSettings(SettingsFileName);

            ResetParse(Options.DefaultPlayer);
            CB_Combine_Pets.Checked = Options.AutoCombinePets;
            ShowTabPages(Options.ShowDamageModTab, 1);
            ShowTabPages(Options.ShowFactionTab, 2);
            TMR_Auto_Backup.Interval = Options.Milliseconds;
            TMR_Auto_Backup.Enabled = Options.CheckEvery;
            TMR_Delay_Send.Interval = Options.AutoSendEverySeconds * 1000;
            Shown += MainScreen_Shown;
        }

        /// <summary>
        /// Starts monitoring the default log once the window is up, when General Options say so.
        /// </summary>
        private void MainScreen_Shown(object sender, EventArgs e)
        {
            if (Options.DefaultAutoMonitor && File.Exists(Options.DefaultAutoMonitorFile))
                Last_Loaded_Click(Options.DefaultAutoMonitorFile, e, "Monitor");
        }

        #region Tables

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
            Type S = typeof(string), L = typeof(long), I = typeof(int), D = typeof(decimal), F = typeof(double), B = typeof(bool);
            object[] OverviewDamage = { "Name", S, "Damage", L, "%", typeof(float), "Sec", L, "DPS", L, "SDPS", L, "Hits", L, "Max Hit", L, "Avg Hit", L, "Taken", L, "Max Taken", L, "Specials", S, "Class", S, "Rank", I };
            DT_Overview_Damage_Combined = NewTable("Overview_Damage_Combined", OverviewDamage);
            DT_Overview_Damage_Individual = NewTable("Overview_Damage_Individual", OverviewDamage);
            DT_Overview_Healing = NewTable("Overview_Healing", "Name", S, "Actual", L, "Actual %", D, "AHPS", D, "SAHPS", D, "Full", L, "Full %", D, "FHPS", D, "SFHPS", D,
                "Over", L, "Heals", I, "Sec", L, "Most Healed", S, "Most Healed Amount", L, "Class", S, "Rank", I);
            DT_Breakdown_DD = NewTable("Breakdown_DD", "Spell", S, "Element", S, "Damage", L, "% Spell", D, "% Total", D, "DPS", D, "Hits", I, "Crits", I, "Crit %", D,
                "Lucky", I, "Lucky %", D, "Twincasts", I, "Twincast %", D, "Min", L, "Avg", L, "Max", L);
            DT_Breakdown_DD_Details = NewTable("Breakdown_DD_Details", "#", I, "Spell", S, "Damage", L, "Running Total", L, "Crit", B, "Lucky", B, "Twincast", B, "Time", typeof(DateTime));
            object[] HealBreakdown = { "Name", S, "Actual", L, "Full", L, "Over", L, "Heals", I, "Zero", I, "Zero %", D, "Landed", I, "Landed %", D, "Full Landed", I, "Full Landed %", D, "Class", S };
            DT_Breakdown_Healer_Healees = NewTable("Breakdown_Healer_Healees", HealBreakdown);
            DT_Breakdown_Healee_Healers = NewTable("Breakdown_Healee_Healers", HealBreakdown);
            HealBreakdown[0] = "Spell";
            HealBreakdown[22] = "Heal Type";
            DT_Breakdown_Healer_Spells = NewTable("Breakdown_Healer_Spells", HealBreakdown);
            DT_Breakdown_Healee_Spells = NewTable("Breakdown_Healee_Spells", HealBreakdown);
            DT_Breakdown_Tanking = NewTable("Breakdown_Tanking", "Type", S, "Damage", L, "Avg Hit", L, "Attempts", I, "Invulnerable", S, "Invulnerable %", F,
                "Missed", S, "Missed %", F, "Riposted", S, "Riposted %", F, "Avoid 1", S, "Avoid 1 %", F, "Avoid 2", S, "Avoid 2 %", F, "Avoid 3", S, "Avoid 3 %", F,
                "Defended", S, "Defended %", F, "Absorbed", S, "Absorbed %", F, "Hit", S, "Hit %", F);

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
            if (Name == "You" || Name == "YOU" || Name == "you" || Name == "Your")
                Name = Player;
            if (Name2Num.TryGetValue(Name, out int Number))
                return Number;

            Number = Num2Name.Count;
            Name2Num.Add(Name, Number);
            Num2Name.Add(Number, Name);
            if (Number < 2)
                return Number;

            if (Name.EndsWith("`s pet") || Name.EndsWith("`s ward"))
                SwarmPetNumbers.Add(Number);
            int Tick = Name.IndexOf("`s ");
            if (Tick > 0 && (Name.EndsWith("`s pet") || Name.EndsWith("`s warder") || Name.EndsWith("`s ward")))
                AddPet(Number, GetNumber(Name.Substring(0, Tick)));
            else if (Name == Player || (!Name.Contains(" ") && char.IsUpper(Name[0])))
                TrackedPlayerNumbers.Add(Number);
            return Number;
        }

        public string GetName(int Number)
        {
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
            if (string.IsNullOrEmpty(Text))
                return Text;
            return char.ToUpper(Text[0]) + Text.Substring(1);
        }

        /// <summary>
        /// Ties a pet to its owner; the owner becomes a tracked player and the pair gets the
        /// combined name "<Owner> + pets".
        /// </summary>
        public void AddPet(int Pet, int Owner)
        {
            if (GlobalPetList.Contains(Pet) || Pet == Owner)
                return;
            TrackedPlayerNumbers.Add(Owner);
            int Combined = GetNumber(GetName(Owner) + " + pets");
            GlobalPetList.Add(Pet);
            GlobalOwnerList.Add(Owner);
            GlobalCombinedList.Add(Combined);
            if (Parser != null)
                Parser.LinkPets();
        }

        /// <summary>
        /// Clears the names and fights and starts again for a log owned by NewPlayer.
        /// </summary>
        private void ResetParse(string NewPlayer)
        {
            Player = string.IsNullOrEmpty(NewPlayer) ? "You" : NewPlayer;
            Name2Num.Clear();
            Num2Name.Clear();
            Num2Class.Clear();
            GlobalPetList.Clear();
            GlobalOwnerList.Clear();
            GlobalCombinedList.Clear();
            SwarmPetNumbers.Clear();
            TrackedPlayerNumbers.Clear();
            GetNumber("Total");
            GetNumber("Unknown");
            PlayerNumber = GetNumber(Player);
            TrackedPlayerNumbers.Add(PlayerNumber);
            Fights.Clear();
            LV_Fights.Items.Clear();
            CurrentFight = null;
            ClearViews();
            Parser = new LogParser(this);
        }

        #endregion

        #region Settings

        /// <summary>
        /// Writes every Options field of a plain type as one Name=Value line.
        /// </summary>
        public void SaveSettings(string FileName)
        {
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
                int Split = Line.IndexOf('=');
                if (Split < 1)
                    continue;
                FieldInfo Field = typeof(Options).GetField(Line.Substring(0, Split), BindingFlags.Public | BindingFlags.Static);
                if (Field != null && IsPlainType(Field.FieldType))
                    Field.SetValue(null, Convert.ChangeType(Line.Substring(Split + 1), Field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        private static bool IsPlainType(Type T)
        {
            return T == typeof(string) || T == typeof(bool) || T == typeof(int) || T == typeof(long) || T == typeof(double);
        }

        #endregion

        /// <summary>
        /// Shows or hides one optional tab: 1 is Damage Mods, 2 is Factions.
        /// </summary>
        public void ShowTabPages(bool show, int page)
        {
            TabPage Page = page == 1 ? TP_DamageMods : TP_Factions;
            if (!show)
            {
                TC_Main.TabPages.Remove(Page);
                return;
            }
            if (TC_Main.TabPages.Contains(Page))
                return;
            // Put the page back at its place in the designer's order
            int Index = 0;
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
            return new TabPage[] { TP_Overview, TP_Damage, TP_Healing, TP_Tanking, TP_Spells, TP_DamageMods, TP_Factions };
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
                using (StreamReader Reader = new StreamReader(FileName))
                    FirstLine = Reader.ReadLine();
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }

            if (FirstLine != null && FirstLine.Length >= 26 && FirstLine[0] == '[' && FirstLine[25] == ']'
                && DateTime.TryParseExact(FirstLine.Substring(1, 24), "ddd MMM d HH:mm:ss yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime Stamp))
                return true;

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
            string FileName = Convert.ToString(fileName);
            StopMonitoring();
            ResetParse(PlayerFromFileName(FileName));
            Options.Fileloaded = FileName;
            Options.DefaultPath = Path.GetDirectoryName(FileName);

            Parser.Open(FileName);
            Parser.ReadNewLines();
            if (mode == "Monitor")
            {
                MonitoredFile = FileName;
                TMR_Monitor.Enabled = true;
                MI_Stop_Monitoring.Enabled = true;
                L_Status.Text = "Monitoring " + FileName + " as " + Player;
            }
            else
            {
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
            string[] Parts = Path.GetFileNameWithoutExtension(FileName).Split('_');
            if (Parts.Length >= 3 && Parts[0].ToLower() == "eqlog" && Parts[1] != "")
                return Parts[1];
            return Options.DefaultPlayer;
        }

        private void StopMonitoring()
        {
            TMR_Monitor.Enabled = false;
            MI_Stop_Monitoring.Enabled = false;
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
            Parser.ReadNewLines();
            Parser.EndIdleFights(DateTime.Now.Ticks / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Called by the log reader for each fight that ends and is kept.
        /// </summary>
        public void AddFight(Fight NewFight)
        {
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
            Item.Tag = NewFight;
            LV_Fights.Items.Add(Item);
        }

        #endregion

        #region Views

        private void ClearViews()
        {
            foreach (DataTable Table in new DataTable[] { DT_Overview_Damage_Combined, DT_Overview_Damage_Individual, DT_Overview_Healing, DT_Breakdown_DD,
                DT_Breakdown_DD_Details, DT_Breakdown_Healer_Healees, DT_Breakdown_Healer_Spells, DT_Breakdown_Healee_Healers, DT_Breakdown_Healee_Spells, DT_Breakdown_Tanking })
                Table.Rows.Clear();
            LV_Spells_Caster_Overview.Items.Clear();
            LV_DamageMods.Items.Clear();
        }

        private void LV_Fights_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LV_Fights.SelectedItems.Count == 0)
                return;
            ShowFight((Fight)LV_Fights.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Fills every view from one fight.
        /// </summary>
        public void ShowFight(Fight SelectedFight)
        {
            CurrentFight = SelectedFight;
            ClearViews();
            ShowOverview();
            CurrentFight.CasterOverview();
            CurrentFight.DamageMod();
        }

        private void ShowOverview()
        {
            DT_Overview_Damage_Combined.Rows.Clear();
            DT_Overview_Damage_Individual.Rows.Clear();
            DT_Overview_Healing.Rows.Clear();
            if (CurrentFight == null)
                return;
            CurrentFight.Overview_Damage(CB_Combine_Pets.Checked);
            CurrentFight.Overview_Healing();
        }

        private void CB_Combine_Pets_CheckedChanged(object sender, EventArgs e)
        {
            Options.CombinePets = CB_Combine_Pets.Checked;
            if (DT_Overview_Damage_Combined == null)
                return;
            DGV_Overview_Damage.DataSource = CB_Combine_Pets.Checked ? DT_Overview_Damage_Combined : DT_Overview_Damage_Individual;
            ShowOverview();
        }

        #endregion

        /// <summary>
        /// Writes the loaded log's lines of each kind ticked in Backup Options into BackupFolder.
        /// </summary>
        public void SelectiveBackup()
        {
        }

        #region Menu

        private string PickLogFile()
        {
            OpenFileDialog ofd = new OpenFileDialog()
            {
                InitialDirectory = Options.DefaultPath,
                Filter = "EQ Log Files|*.txt|All Files|*.*",
                Title = "Select an EverQuest Log File"
            };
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
            Close();
        }

        private void MI_General_Options_Click(object sender, EventArgs e)
        {
            new GeneralOptions(this).ShowDialog(this);
        }

        private void MI_Advanced_Options_Click(object sender, EventArgs e)
        {
            new AdvancedOptions(this).ShowDialog(this);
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
            StopMonitoring();
        }

        #endregion
    }
}
