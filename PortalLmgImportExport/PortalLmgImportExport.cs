using Dorrinex.App.Portal.LmgImportExport;
using Dorrinex.Business.Portal.LmgImportExport;
using Dorrinex.EnterpriseManager.Foundation.Framework;
using Dorrinex.EnterpriseManager.Foundation.Framework.Tools;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows.Forms;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

namespace Dorrinex.EnterpriseManager.Plugins.PortalLmgImportExport
{
    /// <summary>
    /// Enterprise Manager-Plugin zum Import/Export der DORRINEX-Zugangsdaten für DORRINEX ONE Online-Anwendungen
    /// </summary>
    [ExportMetadata("Properties", PluginEnums.Properties.Show | PluginEnums.Properties.View)]
    [ExportMetadata("Level", PluginEnums.FeatureLevel.Standard)]
    [ExportMetadata("Prerequisite", PluginEnums.Prerequisites.StandardDb | PluginEnums.Prerequisites.MainDb | PluginEnums.Prerequisites.DbConnection)]
    [ExportMetadata("Name", "Online\\DORRINEX OneClick-Zugangsdaten sichern/wiederherstellen")]
    [ExportMetadata("Type", TypeName)]
    [ExportMetadata("Order", 2)]
    [Export(typeof(IEnterpriseManagerPlugin))] 
    class PortalLmgImportExport : IEnterpriseManagerPlugin
    {
        #region Fields

        /// <summary>
        /// Used as the "Type" export metadata and as the plugin type of the wizard function in
        /// GetFunctions, so both stay in step when it changes.
        /// </summary>
        public const string TypeName = "PortalLmgImportExport";
        private PortalLmgExportStartData _startData;
        private UiMain _userControl;

        #endregion

        #region Properties

        /// <summary>
        /// Wird aufgerufen, wenn das Hauptsystem geändert wurde. Schreibt das Hauptsystem in die Plugin-Konfiguration.
        /// </summary>
        private void _userControl_OnMainSystemChanged(object sender, MainSystemChangedEventArgs e)
        {
            // Settings are only written when the "config" folder below the installation path
            // already exists; the folder is never created here, so without it the selection is
            // silently not stored.
            string configPath = Path.Combine(Application.Instance.CurrentConfiguration.InstallationPfad, "config");
            if (Directory.Exists(configPath))
            {
                string cfgFile = Path.Combine(configPath, "portal.cfg");
                if (!File.Exists(cfgFile))
                {
                    try
                    {
                        // Creates an empty file so that the profile write below has a target;
                        // Close releases the handle at once so the write is not blocked by our own
                        // open stream.
                        File.Create(cfgFile).Close();
                    }
                    catch (Exception ex)
                    {
                        // Creation failures are reported to the user and not rethrown, so a
                        // missing permission never aborts the change of the main system itself.
                        StandardMessageBox.Show("Fehler beim Schreiben der Einstellungen. Prüfen Sie bitte die Berechtigungen auf den Ordner: " 
                            + configPath + ". Fehlermeldung: " + ex.Message, "Fehler", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Speichern
                if (File.Exists(cfgFile))
                {
                    // Checked again because creation above may have failed; writes the value into
                    // the [settings] section under the key mainSystem in INI format.
                    WinApi.WritePrivateProfileString("settings", "mainSystem", e.NewMainSystem, cfgFile);
                }
            }
        }

        #endregion

        #region IEnterpriseManagerPlugin-Members

        /// <summary>
        /// Prüft, ob für das Plugin ein UserControl zurück gegeben wird.
        /// </summary>
        /// <returns>true, wenn das Plugin ein UserControl liefert, sonst false.</returns>
        public bool HasGUI
        {
            get { return true; }
        }

        /// <summary>
        /// Erstellt das Nutzeroberflächenobjekt des Plugins.
        /// </summary>
        /// <param name="startData"></param>
        /// <returns>Das UserControl des Plugins</returns>
        public UserControl CreateUserControl(PluginStartData startData = null)
        {
            // A missing startData counts as the normal view; every other view only keeps the start
            // data and builds no control.
            if (null == startData || PluginEnums.PluginView.Main == startData.View)
            {
                // Normale Anzeige
                var businessObjectImpl = new LmgBo(Application.Instance.CurrentConfiguration.DorrinexConfigFilePath);
                _userControl = new UiMain(businessObjectImpl);
                _userControl.OnMainSystemChanged += this._userControl_OnMainSystemChanged;
            }
            else
            {
                // Becomes null when the start data is of another type, which makes Initialize skip
                // the export.
                _startData = startData as PortalLmgExportStartData;
            }

            // For a non-main view this returns the control of an earlier main call, or null if
            // none was built yet.
            return _userControl;
        }

        /// <summary>
        /// Initialisiert das Plugin.
        /// </summary>
        /// <param name="initData"></param>
        public void Initialize(PluginInitData initData = null)
        {
            // The export only runs when start data from a non-main CreateUserControl call came
            // first; calling Initialize before that does nothing.
            if (initData != null && initData.StartFunction && _startData != null)
            {
                PortalLmgExportStartData.ExportImportFunction function;
                // The result of TryParse is ignored: an unknown or null name leaves function at
                // None (0), so no export runs.
                Enum.TryParse(initData.FunctionName, out function);
                // Only Export starts a run; ExportForMove is accepted by TryParse but does nothing
                // here.
                if (PortalLmgExportStartData.ExportImportFunction.Export == function)
                {
                    WizardFunctions.Export(_startData);
                }
            }
        }

        /// <summary>
        /// Versucht das UserControl zu löschen.
        /// </summary>
        /// <returns>true, wenn das UserControl gelöscht werden konnte, sonst false.</returns>
        public bool TryDestroyUserControl()
        {
            if (_userControl != null)
            {
                // Unsubscribe before Dispose so the released control keeps no reference to this
                // plugin and cannot raise the handler later.
                _userControl.OnMainSystemChanged -= this._userControl_OnMainSystemChanged;
                _userControl.Dispose();
                _userControl = null;
            }

            // Always reports success, even when no control existed.
            return true;
        }

        /// <summary>
        /// Methode zum allg. Methodenaufruf am Plugin
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>string mit Ausgabewerten</returns>
        public string Execute(Object[] parameters)
        {
            return String.Empty;
        }

        /// <summary>
        /// Gibt die Einstellungen zurück.
        /// </summary>
        /// <see cref="IEnterpriseManagerPlugin.GetSettings"/>
        /// <returns></returns>
        public PluginSettings GetSettings()
        {
            return null;
        }

        #endregion

        #region Wizard functions

        /// <summary>
        /// Gibt den Wizard für die einzelnen Funktionen zurück.
        /// </summary>
        /// <param name="data">Daten des Aufrufs</param>
        /// <returns>Assistent für die ausgewählte Funktion</returns>
        private IWizardControl GetWizard(PluginStartData data)
        {
            // A start data of another type is passed on to WizardControl as null.
            return new WizardControl(data as PortalLmgExportStartData);
        }

        /// <summary>
        /// Gibt die Aktionen des Plugins zurück.
        /// </summary>
        /// <returns>Auflistung aller Plugin-Funktionen</returns>
        public List<PluginFunction> GetFunctions()
        {
            // The single function starts the export wizard with an empty export path;
            // LeaveDashboardOpen keeps the dashboard visible while it runs.
            return new List<PluginFunction>()
            {
                new PluginFunction(TypeName, 0, "DORRINEX OneClick-Zugangsdaten-Export", new PortalLmgExportStartData(PluginEnums.PluginView.Wizard, PortalLmgExportStartData.ExportImportFunction.Export, String.Empty) { LeaveDashboardOpen = true}, GetWizard)
            };
        }
        #endregion
    }
}
