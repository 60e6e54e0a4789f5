/*
 * Static helpers for the plugin: one builds a default ZIP path beneath the data folder of the
 * standard database, the other runs the LMG backup and reports the outcome in message boxes.
 * Export is called from the plugin's Initialize when the requested function is Export, and takes
 * its target path from the start data.
 */
using Dorrinex.App.Portal.LmgImportExport.Properties;
using Dorrinex.Business.Portal.LmgImportExport;
using Dorrinex.EnterpriseManager.Foundation.Framework;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using System;
using System.Linq;
using System.Windows.Forms;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

namespace Dorrinex.EnterpriseManager.Plugins.PortalLmgImportExport
{
    /// <summary>
    /// Hilfsklasse für den Import/Export der DORRINEX ONE Online-Zugangsdaten auf Ebene des Enterprise-Managers
    /// </summary>
    class WizardFunctions
    {
        #region Public Methods

        /// <summary>
        /// Liest den Pfad aus der Standard-Datenbank aus und gibt den Standard-ZIP-Pfad zurück
        /// </summary>
        /// <returns></returns>
        public static string GetStandardZipPath()
        {
            // The lookup matches the name "StandardDB" exactly, and yields null if no such entry
            // exists.
            string path = Application.Instance.CurrentConfiguration.DatenbankInfos.FirstOrDefault(x => x.Name.Equals("StandardDB"))?.DatenPfad;
            // A null or blank path is returned unchanged. For example, "D:\Data" becomes
            // "D:\Data\lmq\localData\" followed by the ZIP file name.
            if (!string.IsNullOrWhiteSpace(path))
            {
                path = System.IO.Path.Combine(path, @"lmq\localData\" + WizardControl.ZipFileName);
            }

            return path;
        }

        /// <summary>
        /// Exportiert die LMG-Daten
        /// </summary>
        /// <param name="data">Ausführungsparameter</param>
        public static void Export(PortalLmgExportStartData data)
        {
            try
            {
                // The success message appears only if the backup returns without throwing.
                new LmgBo(Application.Instance.CurrentConfiguration.DorrinexConfigFilePath).BackupAllLmgSettings(data.ExportPath, true, false);
                StandardMessageBox.Show("Die Daten wurden erfolgreich nach \"" + data.ExportPath + "\" exportiert.", "Export zwecks Datensicherung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (NoCredentialsException)
            {
                // The two specific exceptions are caught before the general one, so each gets its
                // own message.
                StandardMessageBox.Show(@"Es sind keine Zugangsdaten vorhanden. Die Datei wurde nicht geschrieben.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ReplaceFilesIncompleteException ex)
            {
                StandardMessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                // ToString is used here, so the message also shows the exception type and stack
                // trace.
                StandardMessageBox.Show(e.ToString(), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
