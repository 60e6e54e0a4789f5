using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Dorrinex.EnterpriseManager.Foundation.Framework;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;
using Dorrinex.EnterpriseManager.Foundation.LogManager;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using Dorrinex.EnterpriseManager.Foundation.UI;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    /// <summary>
    /// Klasse für das Steuerelement des Plugins
    /// </summary>
    public partial class PluginUserControl : DevExpress.XtraEditors.XtraUserControl, IPluginControlNotification
    {
        /// <summary>
        /// Ruft die markierten Datenbank-Infos ab oder legt sie fest.
        /// </summary>
        private List<DatenbankInfo> SelectedDatenbankInfos { get; set; }


        /// <summary>
        /// Umgebung für die Ausführung der Tests.
        /// </summary>
        private Testmanager _testMan;
        /// <summary>
        /// XML-Datei der Einstellungen.
        /// </summary>
        private XDocument _docSettings;
        /// <summary>
        /// Die aktuell verwendeten Einstellungen.
        /// </summary>
        private string _currentSettingsFilePath;
        /// <summary>
        /// Backgroundworker für die Ausführung der Tests.
        /// </summary>
        private BackgroundWorker _workerTests;
        /// <summary>
        /// False only while a run is active.
        /// </summary>
        private bool _canClose;

        /// <summary>
        /// Ruft die ausgewählte Datenbank-Info ab oder legt es fest.
        /// </summary>
        public DatenbankInfo ActiveDatenbankInfo { get; set; }

        /// <summary>
        /// Created on the first start of a run and set to null when it ends.
        /// </summary>
        private ILogfileWriter _fileWriter;

        /// <summary>
        /// Name des Plugins bzw. Logfiles.
        /// </summary>
        private const string _pluginName = "APIProfileTest";

        /// <summary>
        /// Base name of the default settings file and prefix for the list of settings files.
        /// </summary>
        public const string SettingsFileName = "APIProfileTestSettings";
        private bool _disabled;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PluginUserControl()
        {
            this.SelectedDatenbankInfos = Application.Instance.AllDatabaseInfos;
            _testMan = new Testmanager();
            _canClose = true;
            _currentSettingsFilePath = Path.Combine(GetCurrentPath(), SettingsFileName + ".xml");
            // This needs the path from the previous line. It touches no controls, so it can run
            // before InitializeComponent.
            if (!File.Exists(_currentSettingsFilePath)) { CreateXml(); }
            InitializeComponent();
            if (ShowStartMessage())
            {
                // Folders are set up only after the user has confirmed both questions.
                _testMan.SetupFolders();
            } else
            {
                // Load checks this flag and skips everything when the user declined.
                _disabled = true;
                this.Controls.Clear();
                // Hidden as well, so no settings, log or start command stays reachable.
                this.bar2.Visible = false;
            }
        }

        /// <summary>
        /// Zeigt eine Informationsmeldung und eine Bestätigung an.
        /// </summary>
        /// <returns>true, wenn der Benutzer fortfahren will, sonst false</returns>
        private bool ShowStartMessage()
        {
            // The first question asks whether to quit, so "No" means continue, and quitting is the
            // default. The second question defaults to "No".
            bool response = StandardMessageBox.Show(this, "Die Ausführung dieses Plugins dient der Prüfung spezieller API-Abfrageroutinen und erfordert tiefgreifende, entwicklungsseitige Kenntnisse, um die Funktionen dieses Werkzeuges korrekt bedienen zu können. Möchten Sie diese Anwendung jetzt beenden?", "EMT Plugin APIProfileTest Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No;
            if (response) { response = StandardMessageBox.Show(this, "Die Ausführung des Plugins erfordert eine Anpassung ihrer EMT-Umgebung. Wollen Sie wirklich fortfahren?", "EMT Plugin APIProfileTest Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes; }
            return response;
        }

        /// <summary>
        /// Ermittelt den Konfigurationspfad der Anwendung.
        /// </summary>
        /// <returns>Pfad des Konfigurationsfiles der Anwendung</returns>
        public string GetCurrentPath()
        {
            return Application.GetConfigPath();
        }

        /// <summary>
        /// Öffnet die XML-Datei und überträgt die Einstellungen.
        /// </summary>
        /// <param name="loadFile">True, wenn die Datei neu geladen werden soll. False, wenn die geladene Datei verwendet werden soll.</param>
        /// <returns>True, wenn die Einstellungen vollständig und korrekt sind und die Ausführung der Tests freigegeben wird.</returns>
        public bool OpenXml(bool loadFile)
        {
            if (loadFile)
            {
                // Load throws if the file is missing or is not well-formed XML. It is not caught
                // here.
                _docSettings = XDocument.Load(_currentSettingsFilePath);
            }
            if (_docSettings.Root != null)
            {
                if (_testMan != null)
                {
                    string host = "";
                    foreach(DatenbankInfo dbInfo in SelectedDatenbankInfos)
                    {
                        // The match is a case-sensitive comparison with CustomName. If the element
                        // is missing, Value throws. Only the first matching entry is activated.
                        if (dbInfo.CustomName.Equals(_docSettings.Root.Element("databaseType").Value))
                        {
                            dbInfo.IsActivated = true;
                            // The host is the part of ServerName before the first colon, e.g.
                            // "dbhost:1433" gives "dbhost". The "server" element of the file is
                            // not read. With no matching entry the host stays empty, and the check
                            // reports the server as missing.
                            host = dbInfo.ServerName.Split(':')[0];
                            break;
                        }
                    }
                    // The file has no comment element, so the comment is empty.
                    return SetAndCheckSettings(_docSettings.Root.Element("dorrinex").Value, host, _docSettings.Root.Element("databaseFolder").Value, _docSettings.Root.Element("databaseType").Value, _docSettings.Root.Element("account").Value, _docSettings.Root.Element("box").Value, "");
                }
            }
            return false;
        }


        /// <summary>
        /// Prüft und überträgt die Einstellungen.
        /// </summary>
        /// <param name="newDorrinexDir">Dorrinex-Stammverzeichnis</param>
        /// <param name="newServer">Name bzw. IP des Datenbank-Servers</param>
        /// <param name="newFolder">Name des Datenbank-Hauptordners</param>
        /// <param name="newType">Datenbanktyp</param>
        /// <param name="newAccount">Mandantennummer</param>
        /// <param name="newBox">Büromanager-Fach</param>
        /// <param name="comment">Kommentar</param>
        /// <returns>True, wenn Einstellungen vollständig und korrekt sind: sonst false.</returns>
        public bool SetAndCheckSettings(string newDorrinexDir, string newServer, string newFolder, string newType, string newAccount, string newBox, string comment)
        {
            bool response = true;
            StringBuilder missingSettings = new StringBuilder();
            missingSettings.AppendLine("Unvollständige oder fehlerhafte Einstellungen. Bitte angeben: ");
            if (!string.IsNullOrEmpty(newDorrinexDir))
            {
                try
                {
                    // The DirectoryInfo constructor only rejects malformed paths. A directory that
                    // does not exist still passes and enables the DLL tests.
                    _testMan.DorrinexDir = new DirectoryInfo(newDorrinexDir);
                    checkEditDllCli.Enabled = true;
                    checkEditDllCPlus.Enabled = true;
                    checkEditDllCSharp.Enabled = true;
                }
                catch (Exception ex)
                {
                    checkEditDllCli.Enabled = false;
                    checkEditDllCli.Checked = false;
                    checkEditDllCPlus.Enabled = false;
                    checkEditDllCPlus.Checked = false;
                    checkEditDllCSharp.Enabled = false;
                    checkEditDllCSharp.Checked = false;
                    response = false;
                    missingSettings.AppendLine(ex.Message);
                }
            }
            else
            {
                checkEditDllCli.Enabled = false;
                checkEditDllCli.Checked = false;
                checkEditDllCPlus.Enabled = false;
                checkEditDllCPlus.Checked = false;
                checkEditDllCSharp.Enabled = false;
                checkEditDllCSharp.Checked = false;
                response = false;
                missingSettings.AppendLine("Dorrinex-Pfad");
            }
            _testMan.DatabaseServer = newServer;
            if (string.IsNullOrEmpty(_testMan.DatabaseServer))
            {
                checkEditDataPing.Enabled = false;
                checkEditDataPing.Checked = false;
                if (response) { response = false; }
                missingSettings.AppendLine("Server-IP");
            }
            else
            {
                checkEditDataPing.Enabled = true;
            }
            _testMan.DatabaseFolder = newFolder;
            if (string.IsNullOrEmpty(_testMan.DatabaseFolder))
            {
                textEditObjectCount.Enabled = false;
                checkEditDataObjects.Enabled = false;
                checkEditDataObjects.Checked = false;
                if (response) { response = false; }
                missingSettings.AppendLine("Datenbankordner");
            }
            else
            {
                textEditObjectCount.Enabled = true;
                checkEditDataObjects.Enabled = true;
            }
            // The following checks only disable textEditObjectCount and checkEditDataObjects, so
            // the objects test stays enabled only when folder, type, account number and box are all
            // valid. The error message lists every missing field.
            _testMan.DatabaseType = newType;
            if (string.IsNullOrEmpty(_testMan.DatabaseType))
            {
                textEditObjectCount.Enabled = false;
                checkEditDataObjects.Enabled = false;
                checkEditDataObjects.Checked = false;
                if (response) { response = false; }
                missingSettings.AppendLine("Datenbankart");
            }
            try
            {
                // Null, empty, non-numeric or overflowing text ends up in the catch and is
                // reported as a missing account number. Zero and negative numbers are accepted.
                _testMan.AccountNumber = int.Parse(newAccount);
            }
            catch
            {
                textEditObjectCount.Enabled = false;
                checkEditDataObjects.Enabled = false;
                checkEditDataObjects.Checked = false;
                if (response) { response = false; }
                missingSettings.AppendLine("Mandantennummer");
            }
            _testMan.OfficeManagerBox = newBox;
            if (string.IsNullOrEmpty(_testMan.OfficeManagerBox))
            {
                textEditObjectCount.Enabled = false;
                checkEditDataObjects.Enabled = false;
                checkEditDataObjects.Checked = false;
                if (response) { response = false; }
                missingSettings.AppendLine("Office Manager-Fach");
            }
            _testMan.Comment = comment;
            if (!response)
            {
                // Shows one message listing every missing item, one per line.
                StandardMessageBox.Show(missingSettings.ToString(), "Warnung", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                // There is no break, so the last entry with a matching name wins. If nothing
                // matches, ActiveDatenbankInfo keeps its earlier value, which can be null.
                foreach (DatenbankInfo entry in SelectedDatenbankInfos)
                {
                    if (entry.CustomName.Equals(_testMan.DatabaseType))
                    {
                        ActiveDatenbankInfo = entry;
                        
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Erstellt eine neue leere XML-Datei als Vorlage für die Einstellungen.
        /// </summary>
        public void CreateXml()
        {
            try
            {
                // This is the template for new files. "box" is empty, so a new file always fails
                // the check until it is edited. The "tests" element is not read back in this
                // class.
                XDocument xDoc = new XDocument(
                    new XElement("settings",
                        new XElement("dorrinex", Application.Instance.CurrentConfiguration.InstallationPfad),
                        new XElement("server", "127.0.0.1"),
                        new XElement("databaseFolder", "dbkanz"),
                        new XElement("databaseType", "StandardDB"),
                        new XElement("account", "1"),
                        new XElement("box", ""),
                        new XElement("tests")
                    )
                );
                // Save overwrites an existing file. This is how a newly created or confirmed file
                // gets its template content.
                xDoc.Save(_currentSettingsFilePath);
            }
            catch (Exception ex)
            {
                StandardMessageBox.Show("Einstellungen konnten nicht angelegt werden: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Ladevorgang des Plugins
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ladeevent ausgelöst wurde</param>
        /// <param name="e">Parameter des Ladeevents</param>
        private void PluginUserControl_Load(object sender, EventArgs e)
        {
            if(!_disabled)
            {
                //Auslesen der möglichen Einstellungsdateien und entsprechendes Erstellen der ComboBox für die Auswahl
                DirectoryInfo dInfo = new DirectoryInfo(GetCurrentPath());
                foreach (FileInfo fInfo in dInfo.GetFiles())
                {
                    // Any file in the config folder whose name starts with the prefix is listed,
                    // whatever its extension. Files created under another name appear only until
                    // the next load.
                    if (fInfo.Name.StartsWith(SettingsFileName))
                    {
                        this.repositoryItemComboBoxSettings.Items.Add(fInfo.Name);
                    }
                }
                // Index 0 is the "create new" entry from the designer, so at least two items means
                // at least one settings file was found. Items[1] is the first file in GetFiles
                // order.
                if (this.repositoryItemComboBoxSettings.Items.Count >= 2)
                {
                    this.barEditItemSettingsList.EditValue = this.repositoryItemComboBoxSettings.Items[1];
                    // Loads _currentSettingsFilePath, which is still the default path set in the
                    // constructor.
                    OpenXml(true);
                    // Start stays off until a test box is checked.
                    this.barLargeButtonItemStart.Enabled = false;
                }
                else
                {
                    StandardMessageBox.Show("Einstellungsdatei fehlt.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
        }

        /// <summary>
        /// Startet die Ausführung der gewählten Tests im Hintergrund und bindet die entsprechenden Events ein.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void barButtonItemStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_testMan.Tests != 0)
            {
                if (!string.IsNullOrEmpty(this.textEditObjectCount.Text))
                {
                    _testMan.ObjectCount = int.Parse(textEditObjectCount.Text);
                }
                else
                {
                    // An empty field counts as zero objects. The numeric mask keeps other
                    // non-digits out.
                    _testMan.ObjectCount = 0;
                }


                // One writer is created per run and dropped in RunWorkerCompleted. If the log
                // cannot be created, the start is aborted.
                if (_fileWriter == null)
                {
                    ErrorInfo logerr = null;
                    _fileWriter = Application.Instance.LogfileProvider.CreateNewLogfileWriter(_pluginName, LogfileType.Protocolfile, out logerr);
                    if (logerr != null)
                    {
                        StandardMessageBox.Show(this, logerr.Message + " Der Start wird abgebrochen.", logerr.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // A new worker is created on each start, so IsBusy is always false at the check
                // below. Only disabling the Start button prevents two overlapping runs.
                _workerTests = new System.ComponentModel.BackgroundWorker();
                _workerTests.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerTests_DoWork);
                _workerTests.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerTests_ProgressChanged);
                _workerTests.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerTests_RunWorkerCompleted);
                _workerTests.WorkerReportsProgress = true;
                if (!_workerTests.IsBusy)
                {
                    // Closing is blocked until RunWorkerCompleted resets this flag.
                    _canClose = false;
                    this.barLargeButtonItemStart.Enabled = false;
                    // The worker gets the same Testmanager instance that the check boxes keep
                    // changing.
                    _workerTests.RunWorkerAsync(_testMan);
                }

            }
        }

        /// <summary>
        /// Löst eine Änderung des Häkchens "Alle Tests" aus - und alle anderen Tests, sofern sie konfiguriert sind, werden entsprechend an- oder abgewählt.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void checkEditAll_CheckedChanged(object sender, EventArgs e)
        {
            bool hak = this.checkEditAll.Checked;
            // Only enabled tests are toggled. Each change runs CheckedChangedOptions, which
            // updates the flags.
            if (checkEditDataObjects.Enabled) { checkEditDataObjects.Checked = hak; }
            if (checkEditDataPing.Enabled) { checkEditDataPing.Checked = hak; }
            if (checkEditDdeSend.Enabled) { checkEditDdeSend.Checked = hak; }
            if (checkEditDllCPlus.Enabled) { checkEditDllCPlus.Checked = hak; }
            if (checkEditFileProfiles.Enabled) { checkEditFileProfiles.Checked = hak; }
            if (checkEditFileTemp.Enabled) { checkEditFileTemp.Checked = hak; }
            if (checkEditDllCSharp.Enabled) { checkEditDllCSharp.Checked = hak; }
            if (checkEditDllCli.Enabled) { checkEditDllCli.Checked = hak; }
        }

        /// <summary>
        /// Öffnet die Ansicht der Einstellungen.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void barButtonItemSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (SettingsForm formSettings = new SettingsForm(this._currentSettingsFilePath, this.SelectedDatenbankInfos, Application.Instance.CurrentConfiguration.InstallationPfad))
            {
                formSettings.ShowDialog();
                if (formSettings.DialogResult == DialogResult.OK)
                {
                    if (_testMan == null)
                    {
                        _testMan = new Testmanager();
                    }
                    // AccountNumber is turned back into text because the check parses strings.
                    SetAndCheckSettings(formSettings.DorrinexPath, formSettings.DatabaseServer, formSettings.DatabaseFolderName, formSettings.DatabaseName, formSettings.AccountNumber.ToString(), formSettings.OfficeManagerBox, formSettings.Comment);
                    if (_testMan != null)
                    {
                        // If tests are still selected, the Start button keeps its state. Otherwise
                        // it is disabled.
                        if (_testMan.Tests != 0)
                        {
                            return;
                        }
                    }
                    this.barLargeButtonItemStart.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Löst die Änderung des Auswahlhäkchens einer Testoption aus.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void CheckedChangedOptions(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit edit = sender as DevExpress.XtraEditors.CheckEdit;
            if (edit != null)
            {
                // Tag holds the test's flag value as a decimal string: 1 profile files, 2 temp
                // files, 4 database objects, 8 ping, 16 DDE, 32 C++ DLL, 64 CLI DLL, 128 C# DLL.
                // Each is its own power of two, so checking 4 and 8 gives 12, and unchecking 4
                // leaves 8. A CheckEdit wired to this handler must have such a Tag, or Parse
                // throws.
                int testValue = int.Parse(edit.Tag.ToString());
                if (edit.Checked)
                {
                    _testMan.Tests |= (Testmanager.TestsToExecute)testValue;
                    // Start stays off while a run is active.
                    this.barLargeButtonItemStart.Enabled = _canClose;
                }
                else
                {
                    // The bit is only cleared if it is set. When SetAndCheckSettings sets a box to
                    // unchecked, this handler also runs and removes that test from Tests.
                    if ((_testMan.Tests & (Testmanager.TestsToExecute)testValue) == (Testmanager.TestsToExecute)testValue)
                    {
                        _testMan.Tests &= ~((Testmanager.TestsToExecute)testValue);
                        if (_testMan.Tests == 0)
                        {
                            this.barLargeButtonItemStart.Enabled = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Ausführung der Tests im Hintergrund.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void backgroundWorkerTests_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and must not touch controls. Progress goes through the worker.
            BackgroundWorker worker = sender as BackgroundWorker;
            Testmanager testMan = e.Argument as Testmanager;
            if (testMan != null)
            {
                testMan.ExecuteTests(worker, _fileWriter);
            }
        }

        /// <summary>
        /// Zeigt den Fortschritt der Tests an.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void backgroundWorkerTests_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. ActiveDatenbankInfo is only set by a successful
            // SetAndCheckSettings with a matching database entry; without it the progress has no name.
            ProgressValueEventArgs progressEvent = new ProgressValueEventArgs(e.ProgressPercentage, new ProgressValueEventArgs.ProgressInfo(ProgressValueEventArgs.ProgressInfo.ProgressType.UsageOfTotalNumberOfItems, this.ActiveDatenbankInfo?.CustomName), _testMan.NumberOfTests, "");
            PluginEventProvider.Instance.OnRaiseProgressEvent(progressEvent);
        }

        /// <summary>
        /// Zeigt die abgeschlossenen Tests an.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void backgroundWorkerTests_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                StandardMessageBox.Show("Abgebrochen", "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else if (e.Error != null)
            {
                // Error holds the exception thrown inside ExecuteTests.
                StandardMessageBox.Show("Fehler: " + e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                // Reports the full count with a closing text.
                ProgressValueEventArgs progressEvent = new ProgressValueEventArgs(_testMan.NumberOfTests, null, _testMan.NumberOfTests, "Tests beendet");
                PluginEventProvider.Instance.OnRaiseProgressEvent(progressEvent);
            }
            // Reset after every outcome, so the next start creates a new log writer.
            _fileWriter = null;
            _canClose = true;
            this.barLargeButtonItemStart.Enabled = true;
        }

        /// <summary>
        /// Löst eigentlich aus, dass eine andere Einstellungsdatei gewählt wurde - bzw. prüft auch noch, ob der Benutzer eine neue erstellen möchte.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void repositoryItemComboBoxSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit edit = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (edit != null)
            {
                bool isNewSettingsFileCreated = false;
                // Index 0 is the "create new" entry. The loop asks for a name again after "No",
                // stops with a file after creation or "Yes", and leaves after "Cancel".
                if (edit.SelectedIndex == 0)
                {
                    string newPath = "";
                    FileInfo fInfoNew = null;
                    while (!isNewSettingsFileCreated)
                    {
                        using (SettingsNameForm formName = new SettingsNameForm())
                        {
                            if (formName.ShowDialog() == DialogResult.OK)
                            {
                                newPath = Path.Combine(GetCurrentPath(), formName.FileName);
                            }
                            else
                            {
                                return;
                            }
                        }
                        if (!string.IsNullOrEmpty(newPath))
                        {
                            fInfoNew = new FileInfo(newPath + ".xml");
                            if (!fInfoNew.Exists)
                            {
                                //Datei erstellen
                                using (FileStream fs = fInfoNew.Create())
                                {
                                    // An empty file reserves the name. CreateXml fills it below.
                                    fs.Close();
                                }
                                isNewSettingsFileCreated = true;
                            }
                            else
                            {
                                DialogResult response = StandardMessageBox.Show(this, "Die Datei " + fInfoNew.Name + " existiert bereits. Wollen Sie sie: überschreiben (\"Ja\"), neu benennen (\"Nein\") oder \"Abbrechen\"?","Datei vorhanden", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                                if (response == DialogResult.Yes) { isNewSettingsFileCreated = true; }
                                    else if (response == DialogResult.Cancel) { break; }
                            }
                        }
                    }
                    object item = "";
                    if (isNewSettingsFileCreated)
                    {
                        _currentSettingsFilePath = fInfoNew.FullName;
                        CreateXml();
                        // If an existing file was overwritten, its name is added to the list a
                        // second time.
                        this.repositoryItemComboBoxSettings.Items.Add(fInfoNew.Name);
                        item = this.repositoryItemComboBoxSettings.Items[this.repositoryItemComboBoxSettings.Items.Count - 1];
                        this.barEditItemSettingsList.EditValue = item;
                    }
                    else
                    {
                        // This falls back to the first settings file and reloads it. It needs a
                        // second item, otherwise the index is out of range.
                        item = this.repositoryItemComboBoxSettings.Items[1];
                        this.barEditItemSettingsList.EditValue = item;
                        edit.SelectedIndex = 1;
                        repositoryItemComboBoxSettings_SelectedIndexChanged(edit, new EventArgs());
                        return;
                    }
                    _currentSettingsFilePath = Path.Combine(GetCurrentPath(), item.ToString());
                }
                else
                {
                    // Other entries are file names in the config folder.
                    _currentSettingsFilePath = Path.Combine(GetCurrentPath(), edit.SelectedItem.ToString());
                }
                OpenXml(true);
                // Tests is not reset when the file changes. The Start state follows the boxes that
                // are still checked, and stays off while a run is active.
                if (_testMan.Tests != 0)
                {
                    this.barLargeButtonItemStart.Enabled = _canClose;
                }
                else
                {
                    this.barLargeButtonItemStart.Enabled = false;
                }
                // Opens the settings dialog right away so the empty template can be filled in.
                if (isNewSettingsFileCreated) { barButtonItemSettings_ItemClick(barLargeButtonItemSettings, new ItemClickEventArgs(barLargeButtonItemSettings, null)); }
            }
        }

        /// <summary>
        /// Löst geänderte Anzeige der Logfiles aus.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void barButtonItemLogs_ItemClick(object sender, ItemClickEventArgs e)
        {
            FoundationDialogStarter.ShowLogFilesDialog(_pluginName, LogfileContentType.Debug, this);
        }

        #region IPluginControlNotification

        /// <summary>
        /// Interface-Implementierung: Zusammenstellen der Ressourcen
        /// </summary>
        public void BuildUp()
        {

        }

        /// <summary>
        /// Interface-Implementierung: Prüfung, ob der User Work beenden darf.
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            // The test files are deleted only when closing is allowed, not under a running test.
            if (_canClose) { _testMan.DeleteFiles(); }
            return _canClose;
        }

        /// <summary>
        /// Interface-Implementierung: Schließen des Plugins.
        /// </summary>
        public void TearDown()
        {
        }


        #endregion  IPluginControlNotification


    }
}
