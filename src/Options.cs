/*
 * Holds application settings as public static mutable fields with their defaults, so any code in
 * the assembly reads and writes them directly without an Options instance. Static initializers run
 * once, in textual order, the first time the class is touched, which is when the four TextOutput
 * overlay objects are built and when CombinePets copies AutoCombinePets. Each overlay group pairs
 * default position and size integers with its TextOutput instance and a LocationAdjust field left
 * null here. Colors, fonts and labels are stored as strings.
 */
namespace VelroVel
{
    class Options
    {
        #region Set by Options Class

        public static string DefaultPlayer = "";
        public static string DefaultServer = "";
        public static bool DefaultAutoMonitor = false;
        public static string DefaultAutoMonitorFile = "None Selected";
        public static string DefaultPath = "";
        public static bool BackupLogfiles = false;
        /// <summary>
        /// Plain integer count in megabytes; 500 here.
        /// </summary>
        public static int Megabytes = 500;
        public static string BackupFolder = "None Selected";
        public static bool CheckEvery = false;
        /// <summary>
        /// 3,600,000 milliseconds is one hour.
        /// </summary>
        public static int Milliseconds = 3600000;
        public static bool DontShowNoDamagePlayers = true;
        public static bool AutoCombinePets = true;
        public static bool ShowDamageModTab = false;
        public static bool ShowFactionTab = true;
        /// <summary>
        /// Declared as a double, unlike the integer timeouts further down.
        /// </summary>
        public static double RandomTimeout = 5;
        public static int RandomAmountToSend = 10;
        public static string ItemSearch = "EQResource";
        public static bool WriteUnusedLines = false;
        public static int FightTimeout = 30;
        public static int FightMinimumDamage = 100000;
        public static int AddSpellsBeforeFightStart = 6;
        public static string FightStartMode = "First Damage";
        public static bool EnableFightStartMode = false;
        public static bool DontCountKillshotDamage = false;
        public static bool IgnorePulling = false;
        public static int PullDamageCutoff = 2500;
        public static int PullTimeout = 6;
        public static bool DontShowErrors = false;
        public static bool DontReportErrors = false;
        public static bool CustomServer = false;
        /// <summary>
        /// The default channel text includes its leading slash.
        /// </summary>
        public static string DefaultOutputChannel = "/GU";
        public static string DefaultSeparator = "|";
        public static bool ClipboardSound = false;
        public static bool AutoClipboard = false;
        /// <summary>
        /// Declared as long, unlike the other int-sized limits in this class.
        /// </summary>
        public static long AutoClipboardSize = 1000000;
        public static bool AutoSendSplit = false;
        public static int AutoSendEverySeconds = 6;
        public static bool ShowOpponent = true;
        public static bool ShowTotalDamage = true;
        public static bool ShowSDPS = false;
        public static bool ShowDPS = false;
        public static bool ShowSDPSDPSDesc = false;
        public static bool ShowPercentage = false;
        public static bool ShowSpecials = true;
        public static int ShowTopPlayers = 15;
        public static bool ShowHealOpponent = true;
        public static bool ShowActualHeals = true;
        public static bool ShowAHPS = false;
        public static bool ShowSAHPS = false;
        public static bool ShowFullHeals = false;
        public static bool ShowFHPS = false;
        public static bool ShowSFHPS = false;
        public static bool ShowAHFHDesc = true;
        public static bool ShowHealPercentage = false;
        public static bool ShowMostHealed = false;
        public static bool ShowLiveDPSOverlay1 = true;
        public static bool ShowLiveDPSOverlay2 = true;
        public static bool ShowLiveTanking1 = true;
        public static bool ShowCompletedDPSOverlay = true;
        public static bool UseLiveClassNames = false;
        public static bool LiveDPSCombinePets = true;
        public static bool ShowLiveSDPS = true;
        public static bool ShowLiveDPS = false;
        public static bool ShowLiveSDPSDPSDesc = false;
        public static bool ShowLivePercentage = true;
        public static bool ShowLiveSpecials = true;
        public static int MinDamageLiveDPS = 100000;
        public static int MinDamageLiveTanking = 10000;
        public static int MinDamageCompletedDPS = 1000000;
        public static int ShowCompletedFightsFor = 12;
        /// <summary>
        /// Defaults are one hundred thousand and one hundred million; nothing here enforces that
        /// the second stays larger than the first.
        /// </summary>
        public static int RoundToThousandsAfter = 100000;
        public static int RoundToMillionsAfter = 100000000;
        public static int ShowTopLivePlayers = 10;
        public static string OverlayColor = "Yellow";
        public static int OverlayWidthAdjustment = 0;

        /// <summary>
        /// Same pattern for all four overlays: X, Y, W and H defaults, a TextOutput, and a
        /// LocationAdjust that starts as null.
        /// </summary>
        public static int LiveDPS1_X = 450;
        public static int LiveDPS1_Y = 50;
        public static int LiveDPS1_W = 400;
        public static int LiveDPS1_H = 380;
        /// <summary>
        /// The constructor gets literal arguments, not the _W and _H fields above, so changing
        /// those defaults does not change the object built here.
        /// </summary>
        public static VelroVel.TextOutput LiveDPS1 = new VelroVel.TextOutput(400, 400, 1, 1, "LiveDPS");
        public static LocationAdjust LiveDPS1Adjust;

        public static int LiveDPS2_X = 450;
        public static int LiveDPS2_Y = 325;
        public static int LiveDPS2_W = 400;
        public static int LiveDPS2_H = 380;
        /// <summary>
        /// Built with the same name string as LiveDPS1; among the default numbers, only the Y
        /// position (325 against 50) separates the two.
        /// </summary>
        public static VelroVel.TextOutput LiveDPS2 = new VelroVel.TextOutput(400, 400, 1, 1, "LiveDPS");
        public static LocationAdjust LiveDPS2Adjust;

        public static int CompletedDPS_X = 1000;
        public static int CompletedDPS_Y = 50;
        public static int CompletedDPS_W = 420;
        public static int CompletedDPS_H = 400;
        public static VelroVel.TextOutput CompletedDPS = new VelroVel.TextOutput(400, 400, 1, 1, "CompletedDPS");
        public static LocationAdjust CompletedAdjust;

        public static int LiveTanking_X = 1000;
        public static int LiveTanking_Y = 475;
        public static int LiveTanking_W = 400;
        public static int LiveTanking_H = 110;
        public static VelroVel.TextOutput LiveTankingOverlay = new VelroVel.TextOutput(400, 400, 1, 1, "LiveTanking");
        public static LocationAdjust TankingAdjust;

        #endregion
        #region Options Only

        public static bool CombineNPCNames = false;

        /// <summary>
        /// Font settings are kept as strings, not numbers, and are paired with a matching File
        /// field.
        /// </summary>
        public static string SmallFont = "1";
        public static string SmallFontFile = "11";

        #endregion
        #region Was Options, Now General Only

        public static string Fileloaded = "None Selected";
        /// <summary>
        /// Copies AutoCombinePets once at type initialization, after its initializer has run
        /// because of textual order; later writes to AutoCombinePets do not change CombinePets.
        /// </summary>
        public static bool CombinePets = AutoCombinePets;
        public static bool HideSpellsOverTime = false;
        public static int SCMainSplitter = 208;

        public static bool SendClass = false;
        public static bool StripDialogueOnExport = false;
        public static bool OpenLogAfterExport = false;
        public static bool SendHealClass = false;
        public static bool HideHealsOnSwarmPets = true;

        public static int SearchLines = 200;

        // backup chat stuff
        public static bool BackupChat = false;
        public static bool BackupLoot = false;
        public static bool BackupCoin = false;
        public static bool BackupAdvancedLoot = false;
        public static bool BackupRandom = false;
        public static bool BackupFaction = false;
        public static bool BackupParcels = false;
        public static bool RemoveChat = false;

        // item search stuff
        public static bool ShowPlainType = true;
        public static bool ShowPlainCrit = true;
        public static bool ShowPlainAcc = true;

        /// <summary>
        /// The label field, the two named colors and the hex codes are independent strings; nothing
        /// here keeps them consistent, so changing one leaves the others as they were.
        /// </summary>
        public static string TextColors = "White and light blue";
        public static string TextColor1 = "White";
        public static string TextColor2 = "LightSkyBlue";
        public static string BorderColor = "DimGray";
        public static string CellColors = "Black and dark blue";
        public static string CellColor1 = "Black";
        /// <summary>
        /// Hex form of CellColor1; #191970 below is the standard web value for MidnightBlue.
        /// </summary>
        public static string CellColorCode1 = "#000000";
        public static string CellColor2 = "MidnightBlue";
        public static string CellColorCode2 = "#191970";
        public static string BackgroundColor = "Black";
        public static string FontSize = "Medium";
        public static string RegularFont = "2";
        public static string RegularFontFile = "13";
        public static string HeadingFont = "3";
        public static string HeadingFontFile = "19";
        public static bool ShowOwnerPetGroups = false;

        public static bool TruncateHTML = false;
        #endregion
    }
}
