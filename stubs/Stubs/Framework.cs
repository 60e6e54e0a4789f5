// Stand-in for the framework of the Dorrinex Enterprise Manager host (namespaces
// Dorrinex.EnterpriseManager.Foundation.Framework, .Framework.Tools, .LogManager and .UI): only the
// members that the plug-ins call, doing their work on this machine. Folders and database entries come
// from the stand-in settings file EnterpriseManager.xml (stubs/Host, see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.EnterpriseManager.Foundation.LogManager;

namespace Dorrinex.EnterpriseManager.Foundation.Framework
{
    /// <summary>
    /// Die laufende Enterprise Manager-Anwendung mit ihrer Konfiguration.
    /// </summary>
    public class Application
    {
        private static Application _instance;

        /// <summary>
        /// Liest die Einstellungsdatei, die DORRINEX_EM_SETTINGS nennt, sonst EnterpriseManager.xml im Programmordner.
        /// </summary>
        public static Application Instance
        {
            get
            {
                return _instance ?? (_instance = new Application(Environment.GetEnvironmentVariable("DORRINEX_EM_SETTINGS")
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EnterpriseManager.xml")));
            }
        }

        private Application(string settingsFile)
        {
            XElement root = XDocument.Load(settingsFile).Root;
            // Pfade der Einstellungsdatei sind relativ zu ihr.
            Func<XElement, string, string> path = (element, name) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(settingsFile)), (string)element.Attribute(name)));
            ConfigPath = path(root, "configPath");
            PluginPath = path(root, "pluginPath");
            CurrentConfiguration = new Configuration
            {
                InstallationPfad = path(root, "installationPath"),
                DorrinexConfigFilePath = path(root, "dorrinexConfigFile"),
                DatenbankInfos = root.Elements("database").Select(db => new DatenbankInfo
                {
                    Name = (string)db.Attribute("name"),
                    CustomName = (string)db.Attribute("customName"),
                    ServerName = (string)db.Attribute("serverName"),
                    DatenPfad = path(db, "dataPath")
                }).ToList()
            };
        }

        public string ConfigPath { get; set; }
        public string PluginPath { get; set; }
        public Configuration CurrentConfiguration { get; }
        public List<DatenbankInfo> AllDatabaseInfos { get { return CurrentConfiguration.DatenbankInfos; } }
        public LogfileProvider LogfileProvider { get; } = new LogfileProvider();

        public static string GetConfigPath()
        {
            return Instance.ConfigPath;
        }
    }

    /// <summary>
    /// Aktuelle Konfiguration des Enterprise Managers.
    /// </summary>
    public class Configuration
    {
        public string InstallationPfad { get; set; }
        public string DorrinexConfigFilePath { get; set; }
        public List<DatenbankInfo> DatenbankInfos { get; set; }
    }

    /// <summary>
    /// Eintrag einer Datenbank der Konfiguration.
    /// </summary>
    public class DatenbankInfo
    {
        public string Name { get; set; }
        public string CustomName { get; set; }
        public string ServerName { get; set; }
        public string DatenPfad { get; set; }
        public bool IsActivated { get; set; }
    }

    /// <summary>
    /// Beschreibung eines Fehlers.
    /// </summary>
    public class ErrorInfo
    {
        public string Message { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// Meldungsfenster des Enterprise Managers.
    /// </summary>
    public static class StandardMessageBox
    {
        /// <summary>
        /// Nur für Tests: beantwortet jede Meldung (Text, Titel) ohne Fenster.
        /// </summary>
        public static Func<string, string, DialogResult> Answer { get; set; }

        /// <summary>
        /// Zeigt die Meldung ohne Besitzer an: unter Mono würde ein Besitzer, der noch nicht angezeigt wird, dabei sein Load-Ereignis auslösen.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Answer != null ? Answer(text, caption) : MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }
    }
}

namespace Dorrinex.EnterpriseManager.Foundation.Framework.Tools
{
    /// <summary>
    /// Aufrufe des Betriebssystems; hier ohne Windows nachgebildet.
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// Schreibt den Schlüssel in den Abschnitt der INI-Datei (legt beides bei Bedarf an).
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string value, string fileName)
        {
            List<string> lines = File.ReadAllLines(fileName).ToList();
            int start = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            int end = lines.FindIndex(start + 1, l => l.TrimStart().StartsWith("["));
            end = end < 0 ? lines.Count : end;
            int line = lines.FindIndex(start + 1, end - start - 1, l => l.Split('=')[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
            if (line < 0)
            {
                lines.Insert(end, key + "=" + value);
            }
            else
            {
                lines[line] = key + "=" + value;
            }
            File.WriteAllLines(fileName, lines);
            return true;
        }

        /// <summary>
        /// Lädt eine native Bibliothek (hier mit dlopen); IntPtr.Zero, wenn das nicht gelingt.
        /// </summary>
        public static IntPtr LoadLibrary(string fileName)
        {
            return dlopen(fileName, 2);
        }

        public static bool FreeLibrary(IntPtr module)
        {
            return dlclose(module) == 0;
        }

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string fileName, int flags);

        [DllImport("libdl.so.2")]
        private static extern int dlclose(IntPtr module);
    }
}

namespace Dorrinex.EnterpriseManager.Foundation.LogManager
{
    public enum LogfileType { Protocolfile }

    public enum LogfileContentType { Debug }

    /// <summary>
    /// Schreibt Zeilen in eine Logdatei.
    /// </summary>
    public interface ILogfileWriter
    {
        void WriteLine(string line);
    }

    /// <summary>
    /// Legt die Logdateien der Plugins an: je Plugin ein Ordner unter "log" im Konfigurationspfad.
    /// </summary>
    public class LogfileProvider
    {
        internal static string GetLogFolder(string name)
        {
            return Path.Combine(Framework.Application.GetConfigPath(), "log", name);
        }

        public ILogfileWriter CreateNewLogfileWriter(string name, LogfileType type, out Framework.ErrorInfo error)
        {
            error = null;
            try
            {
                string folder = Directory.CreateDirectory(GetLogFolder(name)).FullName;
                return new LogfileWriter(Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".log"));
            }
            catch (Exception ex)
            {
                error = new Framework.ErrorInfo { Message = "Die Logdatei konnte nicht angelegt werden: " + ex.Message, Title = "Fehler" };
                return null;
            }
        }

        private class LogfileWriter : ILogfileWriter
        {
            private readonly string _file;

            public LogfileWriter(string file)
            {
                _file = file;
                File.WriteAllText(_file, "");
            }

            public void WriteLine(string line)
            {
                File.AppendAllText(_file, line + Environment.NewLine);
            }
        }
    }
}

namespace Dorrinex.EnterpriseManager.Foundation.UI
{
    /// <summary>
    /// Startet Dialoge des Enterprise Managers.
    /// </summary>
    public static class FoundationDialogStarter
    {
        /// <summary>
        /// Listet die Logdateien des Plugins, die neueste zuerst, und zeigt den Text der gewählten.
        /// </summary>
        public static void ShowLogFilesDialog(string pluginName, LogfileContentType contentType, IWin32Window owner)
        {
            string folder = LogfileProvider.GetLogFolder(pluginName);
            using (Form form = new Form { Text = "Protokolle: " + pluginName, Width = 800, Height = 500 })
            {
                TextBox text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9) };
                ListBox files = new ListBox { Dock = DockStyle.Left, Width = 260 };
                files.SelectedIndexChanged += (s, e) => text.Text = File.ReadAllText(Path.Combine(folder, (string)files.SelectedItem));
                form.Controls.Add(text);
                form.Controls.Add(files);
                if (Directory.Exists(folder))
                {
                    files.Items.AddRange(new DirectoryInfo(folder).GetFiles().OrderByDescending(f => f.Name).Select(f => (object)f.Name).ToArray());
                }
                if (files.Items.Count > 0)
                {
                    files.SelectedIndex = 0;
                }
                form.ShowDialog(owner);
            }
        }
    }
}
