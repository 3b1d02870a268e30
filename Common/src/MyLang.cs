using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MultiLanguage
{
    /// <summary>
    /// The texts and images of the program's language, read from the folder lang beside the
    /// program: lang.ini holds [section] and key=value lines.
    /// </summary>
    public static class MyLang
    {
        private static Dictionary<string, Dictionary<string, string>> sections;

        private static string LanguagePath
        {
            get { return Application.StartupPath + "/lang/"; }
        }

        /// <summary>The text of the entry, or "" when the language file has none.</summary>
        public static string ReadEntry(string key, string section)
        {
            string text;
            return TryReadEntry(key, section, out text) ? text : "";
        }

        public static Image GetImage(string name)
        {
            return Image.FromFile(LanguagePath + name);
        }

        /// <summary>
        /// Gives the window or control and each control in it the text of the entry named after
        /// it, and its tooltip from the entry of its name followed by ".ToolTip", in the section
        /// named after the window or control.
        /// </summary>
        public static void ShowLanguage(Control control, ToolTip toolTip)
        {
            ShowLanguage(control, toolTip, control.Name);
        }

        private static void ShowLanguage(Control control, ToolTip toolTip, string section)
        {
            string text;
            if (TryReadEntry(control.Name, section, out text))
            {
                control.Text = text;
            }
            if (toolTip != null && TryReadEntry(control.Name + ".ToolTip", section, out text))
            {
                toolTip.SetToolTip(control, text);
            }
            foreach (Control child in control.Controls)
            {
                ShowLanguage(child, toolTip, section);
            }
        }

        private static bool TryReadEntry(string key, string section, out string text)
        {
            text = null;
            Dictionary<string, string> entries;
            return Sections.TryGetValue(section, out entries) && entries.TryGetValue(key, out text);
        }

        private static Dictionary<string, Dictionary<string, string>> Sections
        {
            get
            {
                if (sections == null)
                {
                    sections = new Dictionary<string, Dictionary<string, string>>(System.StringComparer.OrdinalIgnoreCase);
                    Dictionary<string, string> entries = null;
                    foreach (string line in File.ReadAllLines(LanguagePath + "lang.ini"))
                    {
                        string entry = line.Trim();
                        int equals = entry.IndexOf('=');
                        if (entry.StartsWith("[") && entry.EndsWith("]"))
                        {
                            entries = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
                            sections[entry.Substring(1, entry.Length - 2)] = entries;
                        }
                        else if (entries != null && equals > 0)
                        {
                            entries[entry.Substring(0, equals).Trim()] = entry.Substring(equals + 1).Trim();
                        }
                    }
                }
                return sections;
            }
        }
    }
}
