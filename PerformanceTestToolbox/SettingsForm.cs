using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.EnterpriseManager.Foundation.Framework;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    /// <summary>
    /// Dialog zum Bearbeiten einer Einstellungsdatei.
    /// </summary>
    public partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Die bearbeitete Einstellungsdatei.
        /// </summary>
        private readonly string _settingsFilePath;
        private readonly XDocument _docSettings;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="settingsFilePath">Pfad der Einstellungsdatei</param>
        /// <param name="databaseInfos">Datenbanken zur Auswahl</param>
        /// <param name="installationPath">DORRINEX-Pfad, wenn die Datei keinen enthält</param>
        public SettingsForm(string settingsFilePath, List<DatenbankInfo> databaseInfos, string installationPath)
        {
            InitializeComponent();
            _settingsFilePath = settingsFilePath;
            _docSettings = XDocument.Load(settingsFilePath);
            XElement root = _docSettings.Root;
            string dorrinexPath = (string)root.Element("dorrinex");
            textEditDorrinexPath.Text = string.IsNullOrEmpty(dorrinexPath) ? installationPath : dorrinexPath;
            comboBoxEditDatabase.Properties.Items.AddRange(databaseInfos.Select(info => (object)info.CustomName).ToArray());
            comboBoxEditDatabase.EditValue = (string)root.Element("databaseType");
            textEditServer.Text = (string)root.Element("server");
            textEditDatabaseFolder.Text = (string)root.Element("databaseFolder");
            textEditAccount.Text = (string)root.Element("account");
            textEditBox.Text = (string)root.Element("box");
        }

        public string DorrinexPath { get { return textEditDorrinexPath.Text; } }
        public string DatabaseServer { get { return textEditServer.Text; } }
        public string DatabaseFolderName { get { return textEditDatabaseFolder.Text; } }
        public string DatabaseName { get { return (string)comboBoxEditDatabase.EditValue; } }
        public string OfficeManagerBox { get { return textEditBox.Text; } }

        /// <summary>
        /// Kommentar für das Protokoll; er wird nicht in der Datei gespeichert.
        /// </summary>
        public string Comment { get { return textEditComment.Text; } }

        /// <summary>
        /// Mandantennummer; 0, wenn das Feld keine Zahl enthält.
        /// </summary>
        public int AccountNumber
        {
            get
            {
                int account;
                int.TryParse(textEditAccount.Text, out account);
                return account;
            }
        }

        /// <summary>
        /// Speichert die Einstellungen in die Datei und schließt den Dialog.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            XElement root = _docSettings.Root;
            root.SetElementValue("dorrinex", DorrinexPath);
            root.SetElementValue("server", DatabaseServer);
            root.SetElementValue("databaseFolder", DatabaseFolderName);
            root.SetElementValue("databaseType", DatabaseName ?? "");
            root.SetElementValue("account", textEditAccount.Text);
            root.SetElementValue("box", OfficeManagerBox);
            _docSettings.Save(_settingsFilePath);
            DialogResult = DialogResult.OK;
        }
    }
}
