using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

        /// <summary>
        /// The Options defaults, put back before each test so no test sees another's changes.
        /// </summary>
        private static readonly Dictionary<FieldInfo, object> Defaults = typeof(Options).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(F => F.FieldType.IsValueType || F.FieldType == typeof(string)).ToDictionary(F => F, F => F.GetValue(null));

        protected TestBase()
        {
            foreach (KeyValuePair<FieldInfo, object> Default in Defaults)
                Default.Key.SetValue(null, Default.Value);
            Folder = Path.Combine(Path.GetTempPath(), "velrovel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            MainScreen.SettingsFileName = Path.Combine(Folder, "VelroVel.ini");
            Options.FightMinimumDamage = 0;
            Options.DontShowErrors = true;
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

        /// <summary>
        /// A control of the form with its tab pages brought to the front, as a user does before
        /// clicking in it.
        /// </summary>
        protected static T Shown<T>(Form Owner, string Name) where T : Control
        {
            T Found = Get<T>(Owner, Name);
            for (Control Parent = Found; Parent != null; Parent = Parent.Parent)
                if (Parent is TabPage Page)
                    ((TabControl)Page.Parent).SelectedTab = Page;
            return Found;
        }

        protected static T Get<T>(object Target, string Field)
        {
            return (T)Target.GetType().GetField(Field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Target);
        }
    }
}
