/*
 * A wizard page for choosing where the export ZIP of access data is saved. The constructor fills a
 * two-entry combo, with the standard path at index 0 and a "choose" entry at index 1. Picking
 * index 1 opens a save dialog, and the chosen file then replaces that entry's text. The path the
 * user settles on is written into the shared start data's ExportPath, and the host reads it back
 * through ReturnData. IsValid checks that path's directory and puts any problem into the combo's
 * error text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Plugin;

namespace Dorrinex.EnterpriseManager.Plugins.PortalLmgImportExport
{
    public partial class WizardControl : DevExpress.XtraEditors.XtraUserControl, IWizardControl
    {
        private PortalLmgExportStartData _data = null;
        const string ChooseText = "Speicherpfad wählen...";
        /// <summary>
        /// Set while the handler rewrites the combo's item and edit value itself, so that any
        /// change event those writes raise is ignored instead of reopening the dialog.
        /// </summary>
        private bool _internalReload = false;
        public static string ZipFileName = "zugangsdaten.zip";
        public static string ZipFileFilter = "ZIP-Archive (*.zip)|*.zip|Alle Dateien (*.*)|*.*";

        public WizardControl(PortalLmgExportStartData data)
        {
            _data = data;
            InitializeComponent();

            string zipFilePath = WizardFunctions.GetStandardZipPath();
            
            comboBoxEditDatabase.Properties.Items.Add(zipFilePath);
            comboBoxEditDatabase.Properties.Items.Add(ChooseText);

            if (_data.Function == PortalLmgExportStartData.ExportImportFunction.Export)
            {
                _data.ExportPath = WizardFunctions.GetStandardZipPath();
                labelControlNameText.Text = "Export zwecks Datensicherung";
                labelControlHelptext.Text = "Mittels dieser Funktion können die sogenannten DORRINEX OneClick-Zugangsdaten zu Sicherungszwecken exportiert werden. Es wird eine „zugangsdaten.zip“-Datei unter dem angegebenen Verzeichnis erzeugt. Die eigentliche Anbindung zum DORRINEX OneClick bleibt unverändert aktiv.";
            }

            // Starts on the standard path; the IsValid call shows any error text immediately.
            comboBoxEditDatabase.SelectedIndex = 0;
            IsValid();
        }

        public PluginStartData ReturnData
        {
            get
            {
                return _data;
            }
        }

        public string ReturnInfo { get; set; }

        /// <summary>
        /// Checks only the directory part of ExportPath, e.g. "C:\Backup\zugangsdaten.zip" checks
        /// "C:\Backup". The message differs depending on whether the standard entry (index 0) or a
        /// chosen path is selected.
        /// </summary>
        public bool IsValid()
        {
            bool returnValue = true;
            if (String.IsNullOrWhiteSpace(_data.ExportPath))
            {
                comboBoxEditDatabase.ErrorText = "Bitte gültigen Pfad angeben.";
                returnValue = false;
            }
            else
            {
                if (!Directory.Exists(Path.GetDirectoryName(_data.ExportPath)))
                {
                    if (comboBoxEditDatabase.SelectedIndex == 0)
                    {
                        comboBoxEditDatabase.ErrorText = "Das Standardverzeichnis existiert nicht, bitte einen anderen Pfad wählen.";
                    }
                    else
                    {
                        comboBoxEditDatabase.ErrorText = "Verzeichnis existiert nicht.";
                    }
                    returnValue = false;
                }
                else
                {
                    comboBoxEditDatabase.ErrorText = "";
                }
            }
            
            return returnValue;
        }

        public bool CanClose()
        {
            return true;
        }

        public void DisposeControl()
        {
            // After this, ReturnData returns null.
            _data = null;
            this.Dispose(true);
        }

        private void comboBoxEditDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_internalReload)
            {
                if (comboBoxEditDatabase.SelectedIndex == 1)
                {
                    using (SaveFileDialog f = new SaveFileDialog())
                    {
                        f.CheckFileExists = true;
                        f.FileName = ZipFileName;
                        f.CheckFileExists = false;
                        f.Filter = ZipFileFilter;
                        f.Title = "Speicherort Auswählen";
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            _data.ExportPath = f.FileName;
                            _internalReload = true;
                            // The "choose" entry at index 1 now shows the picked file.
                            comboBoxEditDatabase.Properties.Items[comboBoxEditDatabase.SelectedIndex] = f.FileName;
                            comboBoxEditDatabase.EditValue = f.FileName;
                            _internalReload = false;
                        }
                        else
                        {
                            // Cancelling returns the selection to the standard entry.
                            comboBoxEditDatabase.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // Restores the "choose" text, so selecting index 1 again reopens the dialog.
                    comboBoxEditDatabase.Properties.Items[1] = ChooseText;
                    _data.ExportPath = WizardFunctions.GetStandardZipPath();
                }
                IsValid();
            }
        }
    }
}
