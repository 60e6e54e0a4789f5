/*
 * These xUnit tests drive the OneClick access-data backup plugin through the host test base. The
 * constructor writes a minimal dorrinex.xml, points the configuration at it and creates the
 * credentials and local-data folders. Each test then either builds the main view and picks a main
 * system, or builds the export wizard and runs its function the way the host would. The tests
 * check the files on disk and the messages the host collected. A run needs the wizard's ReturnData
 * passed to CreateUserControl before Initialize is called with StartFunction set.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using Dorrinex.EnterpriseManager.Plugins.PortalLmgImportExport;
using Xunit;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

namespace Dorrinex.EnterpriseManager.Plugins.Tests
{
    public class PortalLmgImportExportTests : HostTest
    {
        /// <summary>
        /// The plugin is looked up by its host display path, and a fresh instance is built for each
        /// test.
        /// </summary>
        private readonly IEnterpriseManagerPlugin _plugin = Plugin("Online\\DORRINEX OneClick-Zugangsdaten sichern/wiederherstellen");
        /// <summary>
        /// Tests place oneclick.dat in this folder to give the export some access data; leaving it
        /// empty triggers the no-data message.
        /// </summary>
        private readonly string _credentials;

        public PortalLmgImportExportTests()
        {
            string dorrinex = Application.Instance.CurrentConfiguration.InstallationPfad;
            // The plugin reads its settings through this file, so it must exist before any wizard
            // or view is built.
            File.WriteAllText(Path.Combine(dorrinex, "dorrinex.xml"), "<dorrinex><zugangsdaten>zugangsdaten</zugangsdaten></dorrinex>");
            Application.Instance.CurrentConfiguration.DorrinexConfigFilePath = Path.Combine(dorrinex, "dorrinex.xml");
            _credentials = Folder("Dorrinex/zugangsdaten");
            // Creating this folder makes the standard export location exist, which is why a fresh
            // wizard starts out valid.
            Folder("Daten/lmq/localData");
        }

        private IWizardControl ExportWizard()
        {
            // Single also asserts that the plugin exposes exactly one function.
            PluginFunction function = _plugin.GetFunctions().Single();
            return function.WizardGetter(function.StartData);
        }

        private static string ErrorText(IWizardControl wizard)
        {
            // Path validation errors are shown on the database combo box, found here by its
            // control name.
            return ((DevExpress.XtraEditors.ComboBoxEdit)((Control)wizard).Controls["comboBoxEditDatabase"]).ErrorText;
        }

        /// <summary>
        /// Runs the function as the host does after OK in the wizard.
        /// </summary>
        private void RunFunction(IWizardControl wizard, string functionName)
        {
            // The wizard's return data must reach the plugin before Initialize, because Initialize
            // is the step that actually runs the function.
            _plugin.CreateUserControl(wizard.ReturnData);
            _plugin.Initialize(new PluginInitData { StartFunction = true, FunctionName = functionName });
        }

        private static void ChangeMainSystem(UserControl uiMain, string mainSystem)
        {
            // The main view is expected to hold exactly one combo box and one button; clicking the
            // button saves the chosen system.
            uiMain.Controls.OfType<ComboBox>().Single().Text = mainSystem;
            uiMain.Controls.OfType<Button>().Single().PerformClick();
        }

        [Fact]
        public void MainViewWritesTheMainSystemIntoPortalCfg()
        {
            string config = Folder("Dorrinex/config");
            ChangeMainSystem(_plugin.CreateUserControl(), "HS-Nord");
            Assert.Equal(new[] { "[settings]", "mainSystem=HS-Nord" }, File.ReadAllLines(Path.Combine(config, "portal.cfg")));
        }

        [Fact]
        public void MainSystemIsNotWrittenWithoutConfigFolder()
        {
            ChangeMainSystem(_plugin.CreateUserControl(), "HS-Nord");
            Assert.False(Directory.Exists(Path.Combine(Application.Instance.CurrentConfiguration.InstallationPfad, "config")));
        }

        [Fact]
        public void ExportWizardShowsTheStandardPathAndChecksItsFolder()
        {
            IWizardControl wizard = ExportWizard();
            // The standard target is zugangsdaten.zip in Daten\lmq\localData under the test root.
            string standard = Path.Combine(Root, "Daten", @"lmq\localData\zugangsdaten.zip");
            Assert.Equal(standard, ((PortalLmgExportStartData)wizard.ReturnData).ExportPath);
            Assert.True(wizard.IsValid());
            Assert.Equal("", ErrorText(wizard));

            // The folder is removed after the wizard was built, which shows that IsValid checks
            // the folder again on every call.
            Directory.Delete(Path.Combine(Root, "Daten", "lmq", "localData"));
            Assert.False(wizard.IsValid());
            Assert.Equal("Das Standardverzeichnis existiert nicht, bitte einen anderen Pfad wählen.", ErrorText(wizard));
        }

        [Fact]
        public void ExportWizardWithoutStandardDbAsksForAPath()
        {
            // Renaming the first database means no standard database is found, so there is no
            // standard zip path.
            Application.Instance.CurrentConfiguration.DatenbankInfos[0].Name = "MainDB";
            IWizardControl wizard = ExportWizard();
            Assert.Null(WizardFunctions.GetStandardZipPath());
            Assert.False(wizard.IsValid());
            Assert.Equal("Bitte gültigen Pfad angeben.", ErrorText(wizard));
        }

        [Fact]
        public void ExportWritesTheStoredAccessDataIntoTheZip()
        {
            File.WriteAllText(Path.Combine(_credentials, "oneclick.dat"), "token");
            IWizardControl wizard = ExportWizard();
            RunFunction(wizard, wizard.ReturnData.FunctionName);

            string zip = ((PortalLmgExportStartData)wizard.ReturnData).ExportPath;
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                Assert.Equal("oneclick.dat", archive.Entries.Single().FullName);
            }
            Assert.Equal("Die Daten wurden erfolgreich nach \"" + zip + "\" exportiert.", Messages.Single());
        }

        [Fact]
        public void ExportWithoutAccessDataWritesNoFile()
        {
            IWizardControl wizard = ExportWizard();
            RunFunction(wizard, "Export");
            Assert.Equal("Es sind keine Zugangsdaten vorhanden. Die Datei wurde nicht geschrieben.", Messages.Single());
            Assert.False(File.Exists(((PortalLmgExportStartData)wizard.ReturnData).ExportPath));
        }

        [Fact]
        public void ExportThatCannotReplaceTheTargetShowsWhy()
        {
            File.WriteAllText(Path.Combine(_credentials, "oneclick.dat"), "token");
            IWizardControl wizard = ExportWizard();
            ((PortalLmgExportStartData)wizard.ReturnData).ExportPath = Folder("Daten/blocked.zip");
            RunFunction(wizard, "Export");
            Assert.StartsWith("Die Datei \"" + Path.Combine(Root, "Daten", "blocked.zip") + "\" konnte nicht ersetzt werden", Messages.Single());
        }

        [Fact]
        public void InitializeRunsOnlyTheExportFunction()
        {
            File.WriteAllText(Path.Combine(_credentials, "oneclick.dat"), "token");
            IWizardControl wizard = ExportWizard();
            RunFunction(wizard, "ExportForMove");
            // Neither the ExportForMove run nor an Initialize call without StartFunction may
            // produce a message or write the zip.
            _plugin.Initialize(new PluginInitData { StartFunction = false, FunctionName = "Export" });
            Assert.Empty(Messages);
            Assert.False(File.Exists(((PortalLmgExportStartData)wizard.ReturnData).ExportPath));
        }

        [Fact]
        public void TryDestroyUserControlReleasesTheMainView()
        {
            UserControl uiMain = _plugin.CreateUserControl();
            // Destroying returns true and also disposes the view it created earlier.
            Assert.True(_plugin.TryDestroyUserControl());
            Assert.True(uiMain.IsDisposed);
        }
    }
}
