using System;
using System.IO;
using System.Reflection;
using VelroVel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelroVel.Tests
{
    /// <summary>
    /// Each test gets its own folder and settings file, and the fight options at known values.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string Folder;

        protected TestBase()
        {
            Folder = Path.Combine(Path.GetTempPath(), "velrovel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            MainScreen.SettingsFileName = Path.Combine(Folder, "VelroVel.ini");
            Options.DefaultPlayer = "";
            Options.DefaultAutoMonitor = false;
            Options.FightTimeout = 30;
            Options.FightMinimumDamage = 0;
            Options.AddSpellsBeforeFightStart = 6;
            Options.FightStartMode = "First Damage";
            Options.DontCountKillshotDamage = false;
            Options.IgnorePulling = false;
            Options.DontShowErrors = true;
            Options.DontReportErrors = false;
            Options.CustomServer = false;
            Options.AutoCombinePets = true;
            Options.DontShowNoDamagePlayers = true;
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Writes a log whose lines get stamps one second apart from the given start, unless a
        /// line already starts with "[".
        /// </summary>
        protected string WriteLog(string Name, params string[] Lines)
        {
            string FileName = Path.Combine(Folder, Name);
            File.WriteAllLines(FileName, Stamp(Lines));
            return FileName;
        }

        protected static string[] Stamp(params string[] Lines)
        {
            DateTime Time = new DateTime(2026, 12, 12, 20, 0, 0);
            string[] Result = new string[Lines.Length];
            for (int i = 0; i < Lines.Length; i++)
            {
                string Text = Lines[i];
                if (Text.StartsWith("+"))
                {
                    int Space = Text.IndexOf(' ');
                    Time = Time.AddSeconds(int.Parse(Text.Substring(1, Space - 1)));
                    Text = Text.Substring(Space + 1);
                }
                Result[i] = "[" + Time.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + "] " + Text;
            }
            return Result;
        }

        protected static object Call(object Target, string Method, params object[] Args)
        {
            return Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Target, Args);
        }

        protected static T Get<T>(object Target, string Field)
        {
            return (T)Target.GetType().GetField(Field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Target);
        }
    }
}
