/*
 * Parses one bracket-stamped log line into its timestamp, its whole-second time and its message
 * text, and offers helpers that cut that text around a marker. Two separate static single-entry
 * caches skip ParseExact when consecutive lines carry the same stamp text.
 */
using System;
using System.Globalization;

namespace VelroVel
{
    public class LogLine
    {
        public long TimeSec;
        public DateTime Timestamp;
        public string Text;
        public string FullLine;

        /// <summary>
        /// Last stamp text and its parsed value, shared by every LogLine constructed; when the same
        /// stamp repeats, the cached value is returned as is.
        /// </summary>
        private static DateTime prevDateTime;
        private static string prevDateTimeLine;
        
        /// <summary>
        /// Separate cache used only by ParseDateTimeSearch, so search calls never replace the entry
        /// that ParseDateTime compares against.
        /// </summary>
        public static DateTime prevDateTimeSearch;
        public static string prevDateTimeLineSearch;

        private const string DateFormat = "ddd MMM d HH:mm:ss yyyy";

        public static DateTime ParseDateTime(string line)
        {
            // Takes the 24 characters after the opening bracket, so a line shorter than 25
            // characters throws here before any cache check.
            string datePart = line.Substring(1, 24);
            if (datePart == prevDateTimeLine) { return prevDateTime; }

            DateTime parsed = DateTime.ParseExact(datePart, DateFormat, CultureInfo.InvariantCulture);
            prevDateTimeLine = datePart;
            prevDateTime = parsed;
            return parsed;
        }

        public static DateTime ParseDateTimeSearch(string line)
        {
            string datePart = line.Substring(1, 24);
            if (datePart == prevDateTimeLineSearch) { return prevDateTimeSearch; }

            DateTime parsed = DateTime.ParseExact(datePart, DateFormat, CultureInfo.InvariantCulture);
            prevDateTimeLineSearch = datePart;
            prevDateTimeSearch = parsed;
            return parsed;
        }
        
        public LogLine(string line)
        {
            // Lines shorter than 26 characters have no room for the stamp.
            if (line.Length < 26 || line[0] != '[' || line[25] != ']') return;
            // When the guard above fails, every field keeps its default, so Text and FullLine stay
            // null.
            Timestamp = ParseDateTime(line);

            // Integer division truncates toward zero: 25,000,000 ticks gives 2 seconds.
            TimeSec = Timestamp.Ticks / TimeSpan.TicksPerSecond;
            Text = line.Substring(26);
            // Strips only leading spaces; tabs and trailing spaces are kept.
            while (Text.StartsWith(" ")) { Text = Text.Substring(1); }
            FullLine = line;
        }

        public string TextBefore(string rightValue)
        {
            int index = Text.IndexOf(rightValue);
            if (index < 0) throw new ArgumentException();
            // A marker at position zero gives "Unknown" instead of an empty string; for Text "A
            // hits B", TextBefore("hits") returns "A".
            if (index == 0) return "Unknown";
            return Text.Substring(0, index).Trim();
        }

        public string TextAfter(string leftValue)
        {
            int index = Text.IndexOf(leftValue);
            if (index < 0) throw new ArgumentException();
            return Text.Substring(index + leftValue.Length).Trim();
        }
    }
}
