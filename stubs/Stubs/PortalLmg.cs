// Stand-in for the Portal LMG assemblies of the Dorrinex software (namespaces
// Dorrinex.App.Portal.LmgImportExport and Dorrinex.Business.Portal.LmgImportExport): only the members
// that the OneClick plug-in calls. See README.
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.Business.Portal.LmgImportExport;

namespace Dorrinex.App.Portal.LmgImportExport
{
    /// <summary>
    /// Hauptansicht: der Benutzer gibt das Hauptsystem ein oder wählt es, "Übernehmen" meldet es.
    /// </summary>
    public class UiMain : UserControl
    {
        private readonly ComboBox _mainSystem = new ComboBox { Left = 120, Top = 10, Width = 250 };

        public UiMain(LmgBo businessObject)
        {
            Button apply = new Button { Text = "Übernehmen", Left = 380, Top = 9, AutoSize = true };
            apply.Click += (s, e) =>
            {
                if (!_mainSystem.Items.Contains(_mainSystem.Text))
                {
                    _mainSystem.Items.Add(_mainSystem.Text);
                }
                OnMainSystemChanged?.Invoke(this, new MainSystemChangedEventArgs { NewMainSystem = _mainSystem.Text });
            };
            Controls.Add(new Label { Text = "Hauptsystem:", Left = 10, Top = 13, AutoSize = true });
            Controls.Add(_mainSystem);
            Controls.Add(apply);
        }

        public event EventHandler<MainSystemChangedEventArgs> OnMainSystemChanged;
    }

    public class MainSystemChangedEventArgs : EventArgs
    {
        public string NewMainSystem { get; set; }
    }
}

namespace Dorrinex.App.Portal.LmgImportExport.Properties
{
    /// <summary>
    /// Ressourcen der Portal-Anwendung; der Stand-in hat keine.
    /// </summary>
    internal static class Resources
    {
    }
}

namespace Dorrinex.Business.Portal.LmgImportExport
{
    /// <summary>
    /// Geschäftslogik der OneClick-Zugangsdaten. Die DORRINEX-Konfigurationsdatei (XML) nennt im Element
    /// "zugangsdaten" den Ordner der gespeicherten Zugangsdaten, relativ zu ihr.
    /// </summary>
    public class LmgBo
    {
        private readonly string _dorrinexConfigFilePath;

        public LmgBo(string dorrinexConfigFilePath)
        {
            _dorrinexConfigFilePath = dorrinexConfigFilePath;
        }

        /// <summary>
        /// Sichert alle gespeicherten Zugangsdaten in ein ZIP-Archiv.
        /// </summary>
        /// <param name="zipFilePath">Pfad des Archivs</param>
        /// <param name="overwrite">true, wenn ein vorhandenes Archiv ersetzt werden darf</param>
        /// <param name="forMove">Sicherung für einen Umzug; vom Stand-in nicht ausgewertet</param>
        public void BackupAllLmgSettings(string zipFilePath, bool overwrite, bool forMove)
        {
            string folder = Path.Combine(Path.GetDirectoryName(_dorrinexConfigFilePath), XDocument.Load(_dorrinexConfigFilePath).Root.Element("zugangsdaten").Value);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            if (files.Length == 0)
            {
                throw new NoCredentialsException();
            }
            try
            {
                if (File.Exists(zipFilePath) && overwrite)
                {
                    File.Delete(zipFilePath);
                }
                using (ZipArchive zip = ZipFile.Open(zipFilePath, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                    {
                        zip.CreateEntryFromFile(file, Path.GetFileName(file));
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                throw new ReplaceFilesIncompleteException("Die Datei \"" + zipFilePath + "\" konnte nicht ersetzt werden: " + ex.Message);
            }
        }
    }

    public class NoCredentialsException : Exception
    {
    }

    public class ReplaceFilesIncompleteException : Exception
    {
        public ReplaceFilesIncompleteException(string message) : base(message)
        {
        }
    }
}
