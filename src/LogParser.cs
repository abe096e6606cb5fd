/*
 * Turns a game log into fight records. ReadNewLines takes the bytes added since the last call,
 * splits them into lines and passes each to ParseLineSafe, which keeps any exception from
 * escaping. ParseLine reads the stamp with LogLine and closes fights that have gone idle. It then
 * offers the text to the pet-leader, chat, record, damage, heal, spell and other matchers in that
 * order, and the first one that claims the line ends the search. Damage opens or extends a Fight
 * in ActiveFights, keyed by the side that is not a player. Spells and heals go to every running
 * fight, and EndFight passes each finished fight that is big enough to the MainScreen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// Reads an EverQuest log line by line through LogLine and cuts it into Fights, one per
    /// opponent, for the MainScreen that owns it.
    /// </summary>
    public class LogParser
    {
        #region Class Variables

        /// <summary>
        /// Owner that turns names into numbers, holds the player, pet and class tables, and
        /// receives finished fights and records.
        /// </summary>
        private MainScreen MainScreen;
        /// <summary>
        /// Stays open between reads. Shared ReadWrite and Delete access lets another process keep
        /// writing to, renaming or deleting the file while this stream holds it.
        /// </summary>
        private FileStream LogStream;
        /// <summary>
        /// Text after the last newline of the previous read. It is put in front of the next read,
        /// so a line split across two reads is parsed once, whole.
        /// </summary>
        private string PartialLine = "";

        /// <summary>
        /// Counts every complete line given to ParseLineSafe, skipped ones included, and Open does
        /// not reset it. It is stored in each Damage, Spell, Heal and record so they can be put in
        /// log order, and it is the number shown in error reports.
        /// </summary>
        public int LineCount = 0;
        /// <summary>
        /// Byte offset up to which the log has been decoded. ReadNewLines seeks here, and a file
        /// shorter than this offset is read again from its start.
        /// </summary>
        public long BytesRead = 0;
        /// <summary>
        /// Set by ParseOther from "You have entered" lines. It is copied into each new fight and
        /// into each loot and faction record.
        /// </summary>
        public string Zone = "";
        /// <summary>
        /// ParseOther raises this to Group or Raid and drops it back to Solo. A fight keeps the
        /// value that was current when the fight began.
        /// </summary>
        public PartyType Party = PartyType.Solo;

        /// <summary>
        /// Running fights by opponent number, and the last second each took damage.
        /// </summary>
        public Dictionary<int, Fight> ActiveFights = new Dictionary<int, Fight>();
        /// <summary>
        /// Has an entry for each opponent in ActiveFights, because AddDamage sets both tables and
        /// EndFight clears both. EndIdleFights, LatestFight and the pull check index it directly.
        /// </summary>
        private Dictionary<int, long> LastDamageTime = new Dictionary<int, long>();
        /// <summary>
        /// Fights whose first burst has passed the pull cutoff, so a pause no longer restarts them.
        /// </summary>
        private HashSet<int> PastPull = new HashSet<int>();
        /// <summary>
        /// Casts of the last AddSpellsBeforeFightStart seconds, for a fight that starts after them.
        /// </summary>
        private List<Spell> RecentSpells = new List<Spell>();
        /// <summary>
        /// Size of an older "scores a critical hit! (N)" line, waiting for its attacker's next hit.
        /// </summary>
        private Dictionary<int, long> PendingCrits = new Dictionary<int, long>();

        /// <summary>
        /// Optional trailing "(...)" modifier group, captured as "mods" and anchored to the end of
        /// the line. It is appended to the melee, spell, DoT and heal patterns.
        /// </summary>
        private const string Mods = @"(?:\s*\((?<mods>[^)]*)\))?$";
        /// <summary>
        /// Lists both the third-person and the bare form of each verb, so "You slash" and "an orc
        /// slashes" both match. Attack strips the ending off again to find the enum name.
        /// </summary>
        private const string Verbs = "slashes|slash|bashes|bash|hits|hit|crushes|crush|punches|punch|frenzies on|frenzy on|pierces|pierce|claws|claw|kicks|kick|bites|bite|backstabs|backstab|" +
            "strikes|strike|mauls|maul|gores|gore|slices|slice|smashes|smash|stings|sting|rends|rend|slams|slam|shoots|shoot|stabs|stab|burns|burn|sweeps|sweep|learns|learn";
        /// <summary>
        /// The lazy attacker and target groups allow names with spaces. For "a bat bites You for 12
        /// points of damage.", a is "a bat", v is "bites", t is "You" and n is 12.
        /// </summary>
        private static readonly Regex MeleeHit = new Regex(@"^(?<a>.+?) (?<v>" + Verbs + @") (?<t>.+?) for (?<n>\d+) points? of damage\." + Mods);
        /// <summary>
        /// Matches a miss of any kind. The r group keeps the reason clause, which Defense turns
        /// into a DefenseType; a miss whose reason it does not know is left for MeleeHit.
        /// </summary>
        private static readonly Regex MeleeMiss = new Regex(@"^(?<a>.+?) (?:tries|try) to (?<v>\w+(?: on)?) (?<t>.+?), but (?<r>.+)!" + Mods);
        /// <summary>
        /// Direct spell damage. The e group holds the element word passed to Element, and s holds
        /// the spell name.
        /// </summary>
        private static readonly Regex SpellHit = new Regex(@"^(?<a>.+?) hit (?<t>.+?) for (?<n>\d+) points? of (?<e>\w+) damage by (?<s>.+?)\." + Mods);
        /// <summary>
        /// DoT damage from the log's own player, who is not named in the line, so ParseDamage fills
        /// in PlayerNumber.
        /// </summary>
        private static readonly Regex DoTYour = new Regex(@"^(?<t>.+?) (?:has|have) taken (?<n>\d+) damage from your (?<s>.+?)\." + Mods);
        private static readonly Regex DoTBy = new Regex(@"^(?<t>.+?) (?:has|have) taken (?<n>\d+) damage from (?<s>.+?) by (?<a>.+?)\." + Mods);
        /// <summary>
        /// Damage shield hit from the player. The verb before "by YOUR" is not captured.
        /// </summary>
        private static readonly Regex ShieldYour = new Regex(@"^(?<t>.+?) (?:is|are) \w+ by YOUR \w+ for (?<n>\d+) points of non-melee damage\.$");
        /// <summary>
        /// The same as ShieldYour for someone else. The a group is the owner named in the
        /// possessive.
        /// </summary>
        private static readonly Regex ShieldBy = new Regex(@"^(?<t>.+?) (?:is|are) \w+ by (?<a>.+?)'s \w+ for (?<n>\d+) points of non-melee damage\.$");
        private static readonly Regex CustomNonMelee = new Regex(@"^(?<a>.+?) hit (?<t>.+?) for (?<n>\d+) points of non-melee damage\.$");
        /// <summary>
        /// Tried only with Options.CustomServer set. The line names no attacker, so ParseDamage
        /// books it to number 1.
        /// </summary>
        private static readonly Regex CustomHitBy = new Regex(@"^(?<t>.+?) (?:was|were) hit by non-melee for (?<n>\d+) points of damage\.$");
        /// <summary>
        /// A crit reported on its own line. ParseDamage saves its size in PendingCrits, and
        /// MakeDamage attaches it to the same attacker's next landed hit.
        /// </summary>
        private static readonly Regex OldCrit = new Regex(@"^(?<a>.+?) (?:scores a critical hit|delivers a critical blast)!\s*\((?<n>\d+)\)$");
        /// <summary>
        /// n is the amount healed, f the optional amount in parentheses, and ot marks a heal over
        /// time. For "X healed Y for 50 (80) hit points by Z.", Actual is 50 and Full is 80.
        /// </summary>
        private static readonly Regex HealLine = new Regex(@"^(?<a>.+?) (?:has )?healed (?<t>.+?) (?<ot>over time )?for (?<n>\d+)(?: \((?<f>\d+)\))? hit points by (?<s>.+?)\." + Mods);
        /// <summary>
        /// Covers both "begins casting S." and "begins to cast a spell. &lt;S&gt;", so the spell
        /// name comes from either s or s2.
        /// </summary>
        private static readonly Regex CastLine = new Regex(@"^(?<a>.+?) begins? (?:casting (?<s>.+?)\.|to cast a spell\. <(?<s2>.+)>)$");
        private static readonly Regex FizzleLine = new Regex(@"^(?:Your|(?<a>.+?)'s) spell fizzles!$");
        private static readonly Regex InterruptLine = new Regex(@"^(?:Your spell is interrupted\.|(?<a>.+?)'s (?:casting|spell) is interrupted!)$");
        /// <summary>
        /// The first form names only the spell. The second also names the target, which ParseSpell
        /// adds in parentheses.
        /// </summary>
        private static readonly Regex ResistLine = new Regex(@"^(?:Your target resisted the (?<s>.+?) spell\.|(?<t>.+?) resisted your (?<s2>.+?)!)$");
        private static readonly Regex ReflectLine = new Regex(@"^(?<a>.+?)'s (?<s>.+?) spell has been reflected by (?<t>.+?)\.$");
        private static readonly Regex BlockedLine = new Regex(@"^Your (?<s>.+?) spell did not take hold on (?<t>.+?)\. \(Blocked by (?<b>.+?)\.\)$");
        /// <summary>
        /// Has three forms: t when the player made the kill, t2 with a named killer a, and t3 when
        /// no killer is named.
        /// </summary>
        private static readonly Regex SlainLine = new Regex(@"^(?:You have slain (?<t>.+?)!|(?<t2>.+?) (?:has|have) been slain by (?<a>.+?)!|(?<t3>.+?) died\.)$");
        private static readonly Regex ZoneLine = new Regex(@"^You have entered (?<z>.+?)\.$");
        /// <summary>
        /// A pet naming its owner. ParseLine passes the pet and owner numbers to MainScreen.AddPet.
        /// </summary>
        private static readonly Regex LeaderLine = new Regex(@"^(?<p>.+?) says, '(?:My leader is|Following you, Master) (?<o>.+?)\.'$");
        /// <summary>
        /// Matches /who output: an optional level, the bracketed class text in t, and the player
        /// name in n.
        /// </summary>
        private static readonly Regex WhoLine = new Regex(@"^\[(?:(?<l>\d+) )?(?<t>[^\]]+?)\] (?<n>\w+)(?: \(|$| <)");
        /// <summary>
        /// Matches said, told, shouted and auctioned lines. ParseLine drops these before the combat
        /// matchers, so quoted text cannot be read as combat.
        /// </summary>
        private static readonly Regex ChatLine = new Regex(@"^(?<a>[^,']+?) (?:says?(?: out of character)?|tells? (?:the group|the guild|the raid|you|\S+:\d+)|shouts?|auctions?), '");
        private static readonly Regex LootLine = new Regex(@"^--(?<a>.+?) (?:has|have) looted (?<i>.+?) from (?<c>.+?)'s corpse\.--$");
        private static readonly Regex CoinLine = new Regex(@"^You receive (?<c>.+?) (?:from the corpse|as your split)");
        /// <summary>
        /// Advanced-loot choices, wins and awards. LineKind uses it only to classify lines and does
        /// not record them.
        /// </summary>
        private static readonly Regex AdvancedLootLine = new Regex(@"^(?<a>.+?) (?:ha(?:s|ve) chosen to (?:roll on|leave|always roll on|never roll on)|won the (?:high )?roll on|ha(?:s|ve) been awarded|(?:was|were) given) ");
        private static readonly Regex RollerLine = new Regex(@"^\*\*A Magic Die is rolled by (?<a>.+?)\.$");
        private static readonly Regex RollLine = new Regex(@"^\*\*It could have been any number from (?<l>\d+) to (?<h>\d+), but this time it turned up a (?<n>\d+)\.$");
        private static readonly Regex FactionLine = new Regex(@"^Your faction standing with (?<f>.+?) (?:has been adjusted by (?<n>-?\d+)|could not possibly get any (?<w>better|worse))\.$");
        /// <summary>
        /// Matches "parcel" anywhere in the text, in any case. LineKind therefore tests it after
        /// the more exact patterns.
        /// </summary>
        private static readonly Regex ParcelLine = new Regex(@"parcel", RegexOptions.IgnoreCase);
        /// <summary>
        /// The w group tells joined from left, and g tells group from raid.
        /// </summary>
        private static readonly Regex GroupLine = new Regex(@"^(?<n>.+?) (?:has|have) (?<w>joined|left) the (?<g>group|raid)\.$");

        #endregion

        /// <summary>
        /// Who the last "A Magic Die is rolled by" line named, for the result line after it.
        /// </summary>
        private string Roller;

        public LogParser(MainScreen Owner)
        {
            MainScreen = Owner;
        }

        #region File

        public void Open(string FileName)
        {
            // Releases any earlier stream first, so Open can be called again to switch to another
            // log.
            Close();
            LogStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
            PartialLine = "";
            // Starts again from byte zero, so the next ReadNewLines parses the new log in full.
            // LineCount is not reset and keeps counting across files.
            BytesRead = 0;
        }

        public void Close()
        {
            if (LogStream != null)
                LogStream.Dispose();
            LogStream = null;
        }

        /// <summary>
        /// Reads everything appended since the last call; an unfinished last line waits for the
        /// rest. A log that was emptied (backup) is read again from its start.
        /// </summary>
        public void ReadNewLines()
        {
            if (LogStream == null)
                return;
            // A file shorter than the saved offset has been truncated. The offset and the half
            // line are both dropped, and reading starts again at the top.
            if (LogStream.Length < BytesRead)
            {
                BytesRead = 0;
                PartialLine = "";
            }
            LogStream.Position = BytesRead;
            // Sized to everything past the offset at this moment. Bytes written after Length is
            // read wait for the next call.
            byte[] Buffer = new byte[LogStream.Length - BytesRead];
            int Read = 0;
            // Read may return fewer bytes than asked for, so it is called in a loop. A zero return
            // stops the loop early, and only the bytes actually read are decoded.
            while (Read < Buffer.Length)
            {
                int Count = LogStream.Read(Buffer, Read, Buffer.Length - Read);
                if (Count == 0)
                    break;
                Read += Count;
            }
            // The new bytes are decoded with Encoding.Default and joined after the half line left
            // by the previous call.
            string Text = PartialLine + Encoding.Default.GetString(Buffer, 0, Read);
            long Position = BytesRead;
            BytesRead += Read;
            int Start = 0;
            // Each '\n' ends a line, and a trailing '\r' is trimmed, so CRLF and LF logs read the
            // same. For example, "A\r\nB" gives the line "A" and leaves "B" waiting.
            for (int End = Text.IndexOf('\n'); End >= 0; End = Text.IndexOf('\n', Start))
            {
                string Line = Text.Substring(Start, End - Start).TrimEnd('\r');
                Position += Encoding.Default.GetByteCount(Text.Substring(Start, End - Start + 1));
                Start = End + 1;
                ParseLineSafe(Line, Position);
            }
            // Whatever follows the last newline, which may be empty, waits for the next call.
            PartialLine = Text.Substring(Start);
        }

        #endregion

        #region Fights

        /// <summary>
        /// Ends every fight that took no damage for FightTimeout seconds before Now.
        /// </summary>
        public void EndIdleFights(long Now)
        {
            // The keys are copied with ToList because EndFight removes entries during the loop.
            // The gap must be strictly greater than FightTimeout: with a timeout of 30 and last
            // damage at second 100, Now 130 keeps the fight and Now 131 ends it.
            foreach (int Opponent in ActiveFights.Keys.ToList())
                if (Now - LastDamageTime[Opponent] > Options.FightTimeout)
                    EndFight(Opponent);
        }

        public void EndAllFights()
        {
            // The keys are copied first because EndFight changes ActiveFights while the loop runs.
            foreach (int Opponent in ActiveFights.Keys.ToList())
                EndFight(Opponent);
        }

        /// <summary>
        /// Ends one fight: the kill shot is left out when the options say so, and fights under
        /// FightMinimumDamage are dropped.
        /// </summary>
        public void EndFight(int Opponent)
        {
            // The indexer throws if Opponent is not running. Every caller shown here reads the key
            // from ActiveFights or checks it first.
            Fight Ended = ActiveFights[Opponent];
            ActiveFights.Remove(Opponent);
            LastDamageTime.Remove(Opponent);
            // All three tables are cleared before the fight is filtered, so a dropped fight leaves
            // no state behind.
            PastPull.Remove(Opponent);

            // Applies only when a killer number of zero or more was set. ParseOther sets it from a
            // slain line.
            if (Options.DontCountKillshotDamage && Ended.SlainBy >= 0)
            {
                // The kill shot is the killer's last damage on this opponent with a value above
                // zero, by line order. Misses have value 0 and are passed over.
                Damage KillShot = Ended.MasterDamageList.Where(D => D.Attacker == Ended.SlainBy && D.Opponent == Opponent && D.Value > 0)
                    .OrderBy(D => D.LineCount).LastOrDefault();
                if (KillShot != null)
                {
                    int SlainBy = Ended.SlainBy;
                    // Rebuild makes a new Fight from every other damage line. NewFight does not
                    // set SlainBy, so the killer is copied back afterwards.
                    Ended = Rebuild(Ended, D => D != KillShot);
                    Ended.SlainBy = SlainBy;
                }
            }
            // A fight with no player hits, or with less damage taken than FightMinimumDamage, is
            // dropped and never reaches MainScreen.AddFight.
            if (Ended.PlayerHits == 0 || Ended.OpponentQDPS.DamageTaken < Options.FightMinimumDamage)
                return;
            MainScreen.AddFight(Ended);
        }

        /// <summary>
        /// FightNumber is one more than the number of fights already stored, so a fight dropped in
        /// EndFight does not use up a number. Zone and Party are the parser's current values.
        /// </summary>
        private Fight NewFight(int Opponent)
        {
            return new Fight()
            {
                MainScreen = MainScreen,
                Opponent = Opponent,
                OpponentName = MainScreen.GetName(Opponent),
                OpponentQDPS = new QuickDPS(Opponent),
                FightNumber = MainScreen.Fights.Count + 1,
                Zone = Zone,
                Party = Party
            };
        }

        /// <summary>
        /// A new fight for the same opponent holding the old one's damage that Keep accepts, in
        /// log order, with its spells, heals and pets.
        /// </summary>
        private Fight Rebuild(Fight Old, Func<Damage, bool> Keep)
        {
            // Zone and Party are copied from Old, because NewFight stamps the current values and
            // these may have changed since Old began.
            Fight Copy = NewFight(Old.Opponent);
            Copy.Zone = Old.Zone;
            Copy.Party = Old.Party;
            // Damage is added again in LineCount order, so the copy receives the lines in log
            // order.
            foreach (Damage D in Old.MasterDamageList.Where(Keep).OrderBy(D => D.LineCount))
                Copy.AddDamage(D);
            foreach (Spell S in Old.MasterSpellList.OrderBy(S => S.LineCount))
                Copy.AddSpell(S);
            foreach (Heal H in Old.MasterHealList.OrderBy(H => H.LineCount))
                Copy.AddHeal(H);
            // Pets are joined to their owners again, because the new fight has not yet been told
            // about them.
            Copy.SetOwners(MainScreen.GlobalPetList, MainScreen.GlobalOwnerList, MainScreen.GlobalCombinedList);
            return Copy;
        }

        /// <summary>
        /// The running fight that took damage last, or null.
        /// </summary>
        public Fight LatestFight()
        {
            // Sorts by the last second each fight took damage. Returns null when no fight is
            // running.
            return ActiveFights.OrderByDescending(F => LastDamageTime[F.Key]).Select(F => F.Value).FirstOrDefault();
        }

        /// <summary>
        /// Joins newly known pets to their owners in every running fight.
        /// </summary>
        public void LinkPets()
        {
            // Pets learned after a fight began are joined to their owners in every fight still
            // running.
            foreach (Fight Running in ActiveFights.Values)
                Running.SetOwners(MainScreen.GlobalPetList, MainScreen.GlobalOwnerList, MainScreen.GlobalCombinedList);
        }

        private bool IsPlayerSide(int Number)
        {
            // The player side means a player tracked from /who or group lines, a known pet or a
            // swarm pet. Anything else counts as an opponent.
            return MainScreen.TrackedPlayerNumbers.Contains(Number) || MainScreen.GlobalPetList.Contains(Number) || MainScreen.SwarmPetNumbers.Contains(Number);
        }

        /// <summary>
        /// Puts one damage line into the fight of whichever side is not a player character.
        /// </summary>
        private void AddDamage(Damage NewDamage)
        {
            int Opponent;
            // The fight is keyed by the side that is not a player. A player or pet hitting an orc
            // keys the orc, and an orc hitting a player keys the orc too. Player against player
            // and mob against mob are ignored. Attacker 1, given to custom-server hits that name
            // no attacker, counts only against a target that is not a player.
            bool AttackerSide = IsPlayerSide(NewDamage.Attacker), TargetSide = IsPlayerSide(NewDamage.Opponent);
            if (NewDamage.Attacker != 1 && AttackerSide && !TargetSide)
                Opponent = NewDamage.Opponent;
            else if (NewDamage.Attacker != 1 && !AttackerSide && TargetSide)
                Opponent = NewDamage.Attacker;
            else if (NewDamage.Attacker == 1 && !TargetSide)
                Opponent = NewDamage.Opponent;
            else
                return;

            // With IgnorePulling on, a fight still under PullDamageCutoff that has been quiet for
            // PullTimeout seconds or more is discarded, and this hit starts a new one. For
            // example, with a timeout of 10, 200 damage and the last hit at second 40, a hit at
            // second 50 starts fresh, but one at 49 continues the fight.
            if (ActiveFights.TryGetValue(Opponent, out Fight Running) && Options.IgnorePulling && !PastPull.Contains(Opponent)
                && NewDamage.Time - LastDamageTime[Opponent] >= Options.PullTimeout)
            {
                // The burst before this pause stayed under the cutoff: it was a pull
                ActiveFights.Remove(Opponent);
                Running = null;
            }
            if (Running == null)
            {
                Running = NewFight(Opponent);
                ActiveFights[Opponent] = Running;
                // A new fight receives the casts from the AddSpellsBeforeFightStart seconds before
                // its first hit. With a window of 5 and a first hit at second 100, casts from
                // second 95 onward are added.
                foreach (Spell Earlier in RecentSpells)
                    if (Earlier.CastTime >= NewDamage.Time - Options.AddSpellsBeforeFightStart)
                        Running.AddSpell(Earlier);
            }

            Running.AddDamage(NewDamage);
            LastDamageTime[Opponent] = NewDamage.Time;
            // Damage in both directions counts toward the cutoff. Once it is reached, later pauses
            // no longer restart the fight.
            if (Running.OpponentQDPS.DamageTaken + Running.OpponentQDPS.DamageDealt >= Options.PullDamageCutoff)
                PastPull.Add(Opponent);
            // Owners are linked again whenever a known pet takes part, so its damage is joined to
            // its owner.
            if (MainScreen.GlobalPetList.Contains(NewDamage.Attacker) || MainScreen.GlobalPetList.Contains(NewDamage.Opponent))
                Running.SetOwners(MainScreen.GlobalPetList, MainScreen.GlobalOwnerList, MainScreen.GlobalCombinedList);
            // These records carry BytesRead, the offset at the end of the current read, where the
            // Damage itself holds LineCount.
            if (NewDamage.FType == FlurryType.Flurry)
                Running.AddFlurry(new Flurry(NewDamage.Attacker, NewDamage.Opponent, BytesRead, NewDamage.Time));
            if (NewDamage.STType == StrikethroughType.Strikethrough)
                Running.AddStrikeThrough(new StrikeThrough(NewDamage.Attacker, NewDamage.Opponent, BytesRead, NewDamage.Time));
        }

        private void AddSpell(Spell NewSpell)
        {
            // The window is trimmed against the newest cast. With a window of 5 and a cast at
            // second 100, every cast before second 95 is dropped.
            RecentSpells.Add(NewSpell);
            RecentSpells.RemoveAll(S => S.CastTime < NewSpell.CastTime - Options.AddSpellsBeforeFightStart);
            foreach (Fight Running in ActiveFights.Values)
                Running.AddSpell(NewSpell);
        }

        #endregion

        #region Lines

        /// <summary>
        /// The Backup Options kind of a line's text: Chat, Loot, Coin, AdvancedLoot, Random,
        /// Faction, Parcel, or null for any other line.
        /// </summary>
        public static string LineKind(string Text)
        {
            // The first match decides the kind. Chat is tested first, so a quoted phrase cannot
            // turn a chat line into loot or faction, and ParcelLine's loose match comes near the
            // end.
            if (ChatLine.IsMatch(Text)) return "Chat";
            if (LootLine.IsMatch(Text)) return "Loot";
            if (CoinLine.IsMatch(Text)) return "Coin";
            if (RollerLine.IsMatch(Text) || RollLine.IsMatch(Text)) return "Random";
            if (FactionLine.IsMatch(Text)) return "Faction";
            if (ParcelLine.IsMatch(Text)) return "Parcel";
            if (AdvancedLootLine.IsMatch(Text)) return "AdvancedLoot";
            return null;
        }

        private void ParseLineSafe(string Line, long Position)
        {
            // Counted before parsing, so error reports and records carry this line's own number,
            // which starts at 1.
            LineCount++;
            try
            {
                ParseLine(Line);
            }
            catch (Exception Error)
            {
                if (!Options.DontReportErrors)
                {
                    // The error is appended to a text file next to the settings file unless
                    // DontReportErrors is set, and a message box follows unless DontShowErrors is
                    // set. In either case the line is skipped and reading goes on.
                    string ErrorLog = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(MainScreen.SettingsFileName)), "VelroVel Errors.txt");
                    File.AppendAllText(ErrorLog, DateTime.Now + " line " + LineCount + ": " + Line + Environment.NewLine + Error + Environment.NewLine);
                }
                if (!Options.DontShowErrors)
                    MessageBox.Show("Line " + LineCount + " could not be read:\n" + Line + "\n\n" + Error.Message, "VelroVel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads one raw log line. Lines under 26 characters or without a stamp are skipped.
        /// </summary>
        public void ParseLine(string Line)
        {
            // Lines shorter than 26 characters are dropped before LogLine sees them.
            if (Line.Length < 26)
                return;
            LogLine Current = new LogLine(Line);
            // LogLine leaves Text null when the line has no stamp it can read.
            if (Current.Text == null)
                return;
            string Text = Current.Text;
            long Time = Current.TimeSec;

            // Idle fights are closed against this line's time before the line is applied. A hit
            // after a long gap therefore starts a new fight instead of extending the old one.
            EndIdleFights(Time);

            Match M;
            // Tested before ChatLine, because a pet's "says, '...'" line would also match the chat
            // pattern and be dropped.
            if ((M = LeaderLine.Match(Text)).Success)
            {
                MainScreen.AddPet(Number(M, "p"), Number(M, "o"));
                return;
            }
            if (ChatLine.IsMatch(Text))
                return;
            // Records are tried before damage, so loot, roll and faction lines are never offered
            // to the combat patterns.
            if (ParseRecord(Text, Current.Timestamp))
                return;
            if (ParseDamage(Text, Time))
                return;
            if (ParseHeal(Text, Time))
                return;
            if (ParseSpell(Text, Time))
                return;
            ParseOther(Text, Time);
        }

        /// <summary>
        /// Loot, random and faction lines become records for their tabs.
        /// </summary>
        private bool ParseRecord(string Text, DateTime Stamp)
        {
            Match M;
            string Date = Stamp.ToString("yyyy-MM-dd");
            if ((M = LootLine.Match(Text)).Success)
            {
                string Item = M.Groups["i"].Value, Quantity = "1";
                // A leading "a", "an" or number becomes the quantity and is cut from the item
                // name. "an orc tooth" gives 1 and "orc tooth", and "3 bone chips" gives 3 and
                // "bone chips". An item name with no space is kept whole with quantity 1.
                int Space = Item.IndexOf(' ');
                string First = Space > 0 ? Item.Substring(0, Space) : "";
                if (First == "a" || First == "an" || int.TryParse(First, out _))
                {
                    Quantity = First == "a" || First == "an" ? "1" : First;
                    Item = Item.Substring(Space + 1);
                }
                // "You" is replaced by the player's own name.
                string Looter = M.Groups["a"].Value == "You" ? MainScreen.Player : M.Groups["a"].Value;
                MainScreen.Loots.Add(new Loot(Looter, Item, Quantity, Stamp, Date, Zone, M.Groups["c"].Value, LineCount));
            }
            else if ((M = RollerLine.Match(Text)).Success)
                Roller = M.Groups["a"].Value;
            else if ((M = RollLine.Match(Text)).Success)
            {
                // A result is stored only if a roller line came before it. Roller is cleared
                // either way, so each roller name is used at most once.
                if (Roller != null)
                    MainScreen.Randoms.Add(new Random(Roller, M.Groups["l"].Value + " to " + M.Groups["h"].Value, M.Groups["n"].Value, Stamp));
                Roller = null;
            }
            else if ((M = FactionLine.Match(Text)).Success)
                MainScreen.Factions.Add(new Faction(M.Groups["f"].Value, M.Groups["n"].Success ? M.Groups["n"].Value : M.Groups["w"].Value, Stamp, Date, Zone, LineCount));
            else
                return false;
            return true;
        }

        /// <summary>
        /// "himself", "itself" and the like point back to the attacker group a when the match has
        /// one, and otherwise to "You". For "An orc pawn hits himself", the target becomes "An orc
        /// pawn" and then "an orc pawn".
        /// </summary>
        private int Number(Match M, string Group)
        {
            string Name = M.Groups[Group].Value;
            if (Name == "himself" || Name == "herself" || Name == "itself" || Name == "yourself")
                Name = M.Groups["a"].Success ? M.Groups["a"].Value : "You";
            // The log capitalises the first word of a line: "An orc pawn" is "an orc pawn"
            if (Name.StartsWith("A ") || Name.StartsWith("An "))
                Name = char.ToLower(Name[0]) + Name.Substring(1);
            return MainScreen.GetNumber(Name);
        }

        private bool ParseDamage(string Text, long Time)
        {
            Match M;
            if ((M = OldCrit.Match(Text)).Success)
            {
                // The crit size waits under the attacker's number. A newer crit line for the same
                // attacker replaces an older one.
                PendingCrits[Number(M, "a")] = long.Parse(M.Groups["n"].Value);
                return true;
            }
            // Patterns are tried in this order, and the first that fits claims the line. MeleeMiss
            // claims a line only when Defense knows its reason; the custom-server patterns are
            // skipped unless CustomServer is set.
            if ((M = SpellHit.Match(Text)).Success)
                AddDamage(MakeDamage(Number(M, "a"), Number(M, "t"), M, M.Groups["s"].Value, Time, AttackType.DirDmg, DefenseType.Hit, Element(M.Groups["e"].Value)));
            else if ((M = DoTYour.Match(Text)).Success)
                AddDamage(MakeDamage(MainScreen.PlayerNumber, Number(M, "t"), M, M.Groups["s"].Value, Time, AttackType.DoT, DefenseType.Hit, ElementType.None));
            else if ((M = DoTBy.Match(Text)).Success)
                AddDamage(MakeDamage(Number(M, "a"), Number(M, "t"), M, M.Groups["s"].Value, Time, AttackType.DoT, DefenseType.Hit, ElementType.None));
            else if ((M = ShieldYour.Match(Text)).Success)
                AddDamage(MakeDamage(MainScreen.PlayerNumber, Number(M, "t"), M, "", Time, AttackType.Burn, DefenseType.Hit, ElementType.None));
            else if ((M = ShieldBy.Match(Text)).Success)
                AddDamage(MakeDamage(Number(M, "a"), Number(M, "t"), M, "", Time, AttackType.Burn, DefenseType.Hit, ElementType.None));
            else if (Options.CustomServer && (M = CustomNonMelee.Match(Text)).Success)
                AddDamage(MakeDamage(Number(M, "a"), Number(M, "t"), M, "", Time, AttackType.DirDmg, DefenseType.Hit, ElementType.None));
            else if (Options.CustomServer && (M = CustomHitBy.Match(Text)).Success)
                AddDamage(MakeDamage(1, Number(M, "t"), M, "", Time, AttackType.DirDmg, DefenseType.Hit, ElementType.None));
            else if ((M = MeleeMiss.Match(Text)).Success && Defense(M.Groups["r"].Value) != DefenseType.None)
                AddDamage(MakeDamage(Number(M, "a"), Number(M, "t"), M, "", Time, Attack(M.Groups["v"].Value), Defense(M.Groups["r"].Value), ElementType.None));
            else if ((M = MeleeHit.Match(Text)).Success)
                AddDamage(MakeDamage(Number(M, "a"), Number(M, "t"), M, "", Time, Attack(M.Groups["v"].Value), DefenseType.Hit, ElementType.None));
            else
                return false;
            return true;
        }

        /// <summary>
        /// Builds a Damage from a matched line; the trailing "(...)" gives the modifiers.
        /// </summary>
        private Damage MakeDamage(int Attacker, int Target, Match M, string SpellName, long Time, AttackType AType, DefenseType DType, ElementType EType)
        {
            // Miss lines have no n group, so they get a value of 0.
            long Value = M.Groups["n"].Success ? long.Parse(M.Groups["n"].Value) : 0;
            string Modifiers = M.Groups["mods"].Value;
            CriticalType CType = Critical(Modifiers);
            // A hit whose own modifiers show any critical kind counts its whole value as the crit
            // size.
            long CritSize = CType == CriticalType.Normal ? 0 : Value;
            // Only a landed hit uses up a pending crit, and misses leave it waiting. "X scores a
            // critical hit! (300)" followed by "X hits Y for 300 points of damage." gives a
            // Critical hit with CritSize 300, with no Critical modifier needed.
            if (DType == DefenseType.Hit && PendingCrits.TryGetValue(Attacker, out long OlderCrit))
            {
                PendingCrits.Remove(Attacker);
                CritSize = OlderCrit;
                if (CType == CriticalType.Normal)
                    CType = CriticalType.Critical;
            }
            // All checks are substring tests on the modifier text, so "Wild Rampage" is tested
            // before "Rampage", which it contains.
            return new Damage(Attacker, Target, Value, CritSize, SpellName, LineCount, Time, AType, CType, DType, EType,
                Modifiers.Contains("Flurry") ? FlurryType.Flurry : FlurryType.None,
                Luck(CType, Modifiers),
                Modifiers.Contains("Wild Rampage") ? RampageType.WildRamp : Modifiers.Contains("Rampage") ? RampageType.Rampage : RampageType.None,
                Modifiers.Contains("Riposte") ? RiposteType.Riposte : RiposteType.None,
                Special(Modifiers),
                Modifiers.Contains("Strikethrough") ? StrikethroughType.Strikethrough : StrikethroughType.None);
        }

        private static CriticalType Critical(string Modifiers)
        {
            // The first match wins, so the named kinds come before plain "Critical" when the text
            // holds more than one of them.
            if (Modifiers.Contains("Crippling Blow")) return CriticalType.Crippling;
            if (Modifiers.Contains("Deadly Strike")) return CriticalType.Deadly;
            if (Modifiers.Contains("Finishing Blow")) return CriticalType.Finishing;
            if (Modifiers.Contains("Critical")) return CriticalType.Critical;
            return CriticalType.Normal;
        }

        /// <summary>
        /// A critical kind without Lucky is Unlucky; a normal hit has no luck.
        /// </summary>
        private static LuckType Luck(CriticalType CType, string Modifiers)
        {
            if (CType == CriticalType.Normal) return LuckType.None;
            return Modifiers.Contains("Lucky") ? LuckType.Lucky : LuckType.Unlucky;
        }

        private static SpecialType Special(string Modifiers)
        {
            // Only the first special in this list is kept when several appear.
            if (Modifiers.Contains("Assassinate")) return SpecialType.Assassinate;
            if (Modifiers.Contains("Decapitate")) return SpecialType.Decapitate;
            if (Modifiers.Contains("Double Bow Shot")) return SpecialType.DoubleBowShot;
            if (Modifiers.Contains("Headshot")) return SpecialType.Headshot;
            if (Modifiers.Contains("Slay Undead")) return SpecialType.Slay;
            if (Modifiers.Contains("Twincast")) return SpecialType.Twincast;
            return SpecialType.None;
        }

        private static ElementType Element(string Word)
        {
            // The test ignores case. "cold" and "ice" both map to Ice, and an unknown word gives
            // None.
            switch (Word.ToLower())
            {
                case "fire": return ElementType.Fire;
                case "cold": return ElementType.Ice;
                case "ice": return ElementType.Ice;
                case "magic": return ElementType.Magic;
                case "poison": return ElementType.Poison;
                case "disease": return ElementType.Disease;
                case "corruption": return ElementType.Corruption;
                case "chromatic": return ElementType.Chromatic;
                case "prismatic": return ElementType.Prismatic;
                case "physical": return ElementType.Physical;
                case "unresistable": return ElementType.Unresistable;
            }
            return ElementType.None;
        }

        /// <summary>
        /// The verb in either person ("slashes", "slash", "frenzies on") gives the attack type.
        /// </summary>
        private static AttackType Attack(string Verb)
        {
            // For example, "frenzies on" becomes "frenzies" and then "frenzy", "punches" becomes
            // "punch", "bites" becomes "bite", and "hit" stays "hit".
            string Base = Verb.Replace(" on", "");
            if (Base == "frenzies") Base = "frenzy";
            else if (Base.EndsWith("shes") || Base.EndsWith("ches")) Base = Base.Substring(0, Base.Length - 2);
            else if (Base.EndsWith("s")) Base = Base.Substring(0, Base.Length - 1);
            // Parsing ignores case. Only values placed after AttackType.Total are accepted; any
            // other result, or a verb with no enum name, falls back to Hit.
            if (Enum.TryParse(Base, true, out AttackType Result) && Result > AttackType.Total)
                return Result;
            return AttackType.Hit;
        }

        private static DefenseType Defense(string Reason)
        {
            // Tested by ending, so "YOU dodge" and "Bob dodges" both give Dodge. A reason that
            // matches none of these gives None, and ParseDamage then leaves the line to MeleeHit.
            if (Reason.EndsWith("misses") || Reason.EndsWith("miss")) return DefenseType.Miss;
            if (Reason.EndsWith("dodges") || Reason.EndsWith("dodge")) return DefenseType.Dodge;
            if (Reason.EndsWith("parries") || Reason.EndsWith("parry")) return DefenseType.Parry;
            if (Reason.EndsWith("blocks") || Reason.EndsWith("block")) return DefenseType.Block;
            if (Reason.EndsWith("ripostes") || Reason.EndsWith("riposte")) return DefenseType.Riposte;
            if (Reason.EndsWith("INVULNERABLE")) return DefenseType.Invulnerable;
            if (Reason.EndsWith("absorbs the blow")) return DefenseType.Absorbed;
            return DefenseType.None;
        }

        private bool ParseHeal(string Text, long Time)
        {
            Match M = HealLine.Match(Text);
            if (!M.Success)
                return false;
            long Actual = long.Parse(M.Groups["n"].Value);
            // Without the amount in parentheses, Full equals Actual.
            long Full = M.Groups["f"].Success ? long.Parse(M.Groups["f"].Value) : Actual;
            string Modifiers = M.Groups["mods"].Value;
            CriticalType CType = Critical(Modifiers);
            Heal NewHeal = new Heal(Number(M, "a"), Number(M, "t"), Actual, Full, M.Groups["ot"].Success ? HealType.OverTime : HealType.Direct,
                CType, Luck(CType, Modifiers), Special(Modifiers), M.Groups["s"].Value, Time, LineCount);
            // The heal is added to every running fight, not to one fight alone.
            foreach (Fight Running in ActiveFights.Values)
                Running.AddHeal(NewHeal);
            return true;
        }

        private bool ParseSpell(string Text, long Time)
        {
            Match M;
            if ((M = CastLine.Match(Text)).Success)
            {
                string SpellName = M.Groups["s"].Success ? M.Groups["s"].Value : M.Groups["s2"].Value;
                // A cast named in MainScreen.SpecialAbilities is marked Special instead of
                // Success.
                SpellOutcome Outcome = MainScreen.SpecialAbilities.ContainsKey(SpellName) ? SpellOutcome.Special : SpellOutcome.Success;
                AddSpell(new Spell(Number(M, "a"), SpellName, Time, LineCount, Outcome, ""));
            }
            else if ((M = FizzleLine.Match(Text)).Success)
                AddSpell(new Spell(M.Groups["a"].Success ? Number(M, "a") : MainScreen.PlayerNumber, "Fizzle", Time, LineCount, SpellOutcome.Fizzle, ""));
            else if ((M = InterruptLine.Match(Text)).Success)
                AddSpell(new Spell(M.Groups["a"].Success ? Number(M, "a") : MainScreen.PlayerNumber, "Interrupt", Time, LineCount, SpellOutcome.Interrupt, ""));
            else if ((M = ResistLine.Match(Text)).Success)
                AddSpell(new Spell(MainScreen.PlayerNumber, M.Groups["s"].Success ? M.Groups["s"].Value : M.Groups["s2"].Value, Time, LineCount, SpellOutcome.Resist,
                    M.Groups["t"].Success ? " (" + M.Groups["t"].Value + ")" : ""));
            else if ((M = ReflectLine.Match(Text)).Success)
                AddSpell(new Spell(Number(M, "a"), M.Groups["s"].Value, Time, LineCount, SpellOutcome.Reflect, " (" + M.Groups["t"].Value + ")"));
            else if ((M = BlockedLine.Match(Text)).Success)
                AddSpell(new Spell(MainScreen.PlayerNumber, M.Groups["s"].Value, Time, LineCount, SpellOutcome.Blocked, " (" + M.Groups["b"].Value + ")"));
            else
                return false;
            return true;
        }

        /// <summary>
        /// Deaths, zone, /who classes and group or raid changes.
        /// </summary>
        private void ParseOther(string Text, long Time)
        {
            Match M;
            if ((M = SlainLine.Match(Text)).Success)
            {
                // Killer stays 1 for the t3 form, which names no killer.
                int Target, Killer = 1;
                if (M.Groups["t"].Success)
                {
                    Target = Number(M, "t");
                    Killer = MainScreen.PlayerNumber;
                }
                else if (M.Groups["t2"].Success)
                {
                    Target = Number(M, "t2");
                    Killer = Number(M, "a");
                }
                else
                    Target = Number(M, "t3");
                // A death matters only for a running fight. It records the killer and ends that
                // fight at once, without waiting for the timeout.
                if (ActiveFights.TryGetValue(Target, out Fight Running))
                {
                    Running.SlainBy = Killer;
                    EndFight(Target);
                }
            }
            else if ((M = ZoneLine.Match(Text)).Success)
                Zone = M.Groups["z"].Value;
            else if ((M = WhoLine.Match(Text)).Success)
            {
                string ClassName = M.Groups["t"].Value;
                // When the bracketed text holds parentheses, only the part inside the last "(" is
                // kept, so "Grave Lord (Necromancer)" gives "Necromancer".
                int Open = ClassName.LastIndexOf('(');
                if (Open >= 0)
                    ClassName = ClassName.Substring(Open + 1).TrimEnd(')');
                int Who = MainScreen.GetNumber(M.Groups["n"].Value);
                // Every name in /who output joins the tracked players, whether or not its class
                // parses. Spaces are removed before the class name is matched against ClassType.
                MainScreen.TrackedPlayerNumbers.Add(Who);
                if (Enum.TryParse(ClassName.Replace(" ", ""), true, out ClassType Class))
                    MainScreen.Num2Class[Who] = Class;
            }
            else if ((M = GroupLine.Match(Text)).Success)
            {
                // Joining a raid always sets Raid. A group join only raises Solo to Group, so a
                // raid is never lowered by it.
                bool Joined = M.Groups["w"].Value == "joined", Raid = M.Groups["g"].Value == "raid";
                int Member = Number(M, "n");
                // Only the player's own leave line changes Party: a raid leave always sets Solo,
                // and a group leave does so only while in a group. A member's leave does not
                // untrack them.
                if (Joined)
                {
                    MainScreen.TrackedPlayerNumbers.Add(Member);
                    if (Raid)
                        Party = PartyType.Raid;
                    else if (Party == PartyType.Solo)
                        Party = PartyType.Group;
                }
                else if (Member == MainScreen.PlayerNumber && (Raid || Party == PartyType.Group))
                    Party = PartyType.Solo;
            }
            else if (Text == "You have been removed from the group." || Text == "Your group has been disbanded.")
                Party = Party == PartyType.Group ? PartyType.Solo : Party;
            else if (Text == "You were removed from the raid.")
                Party = PartyType.Solo;
        }

        #endregion
    }
}
