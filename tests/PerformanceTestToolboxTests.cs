/*
 * Drives the APIProfileTest plug-in through its own control, as the host would. The plug-in is
 * composed by name and shown on a form. Helpers find controls by name, find toolbar items by text
 * and read private fields by reflection. OnDialog answers modal dialogs from a timer, because
 * ShowDialog blocks the caller. A run is waited out by polling the control's _canClose flag while
 * the message loop runs. DDE tests use either a real DorrinexSoftware.exe process or a listener,
 * registered through the port file, that accepts connections and never answers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Dorrinex.EnterpriseManager.Foundation.Framework;
using Dorrinex.EnterpriseManager.Foundation.LogManager;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox;
using Xunit;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

namespace Dorrinex.EnterpriseManager.Plugins.Tests
{
    public class PerformanceTestToolboxTests : HostTest
    {
        /// <summary>
        /// The metadata Name must match this string exactly, backslash included. xUnit creates a
        /// new instance for each test, so each test composes its own plug-in.
        /// </summary>
        private readonly IEnterpriseManagerPlugin _plugin = Plugin("DORRINEX-Installation\\APIProfileTest");
        /// <summary>
        /// Collects every progress event the plug-in raises. Run clears it, so assertions see only
        /// the last run.
        /// </summary>
        private readonly List<ProgressValueEventArgs> _progress = new List<ProgressValueEventArgs>();
        private readonly string _dorrinex;
        private readonly string _settings;
        /// <summary>
        /// Parent form for the plug-in control. It is disposed in Dispose, after the control has
        /// been destroyed.
        /// </summary>
        private readonly Form _form = new Form();

        /// <summary>
        /// The base constructor has already run, so InstallationPfad already points to this test's
        /// empty Dorrinex folder.
        /// </summary>
        public PerformanceTestToolboxTests()
        {
            // The Dorrinex installation that the build lays out holds the three DLLs.
            _dorrinex = Application.Instance.CurrentConfiguration.InstallationPfad;
            // Copies every DLL from bin/data/Dorrinex, two levels above the test binaries, into
            // the fresh installation folder. File.Copy would throw on an existing file, which
            // cannot happen in a new root.
            foreach (string dll in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "data", "Dorrinex"), "*.dll"))
            {
                File.Copy(dll, Path.Combine(_dorrinex, Path.GetFileName(dll)));
            }
            _settings = Path.Combine(Application.GetConfigPath(), "APIProfileTestSettings.xml");
            // Questions containing "jetzt beenden?" get No, so opening goes on, and questions
            // containing "wirklich fortfahren?" get Yes. Anything else gets OK.
            // DecliningTheStartQuestionsLeavesAnEmptyControl shows the opposite case: answering
            // Yes to every box ends opening after one message.
            Answer = text => text.Contains("jetzt beenden?") ? DialogResult.No : text.Contains("wirklich fortfahren?") ? DialogResult.Yes : DialogResult.OK;
            // The provider is a static singleton. Without the unsubscribe in Dispose, later tests
            // would keep adding events to this instance's list.
            PluginEventProvider.Instance.RaiseProgressEvent += Progress;
            // Installs the Windows Forms context on the test thread, so anything posted to the
            // current context runs when DoEvents pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public override void Dispose()
        {
            // The handler is removed first. Destroying the control comes before disposing the
            // form, and base.Dispose runs last, so the folders are deleted only after the control
            // and form are gone. The result of TryDestroyUserControl is ignored here.
            PluginEventProvider.Instance.RaiseProgressEvent -= Progress;
            _plugin.TryDestroyUserControl();
            _form.Dispose();
            base.Dispose();
        }

        private void Progress(object sender, ProgressValueEventArgs e)
        {
            _progress.Add(e);
        }

        /// <summary>
        /// Example: WriteSettings("X.xml", "Fach") saves dorrinex = the installation folder, an
        /// empty server, databaseFolder dbkanz, databaseType StandardDB, account 1, box Fach and an
        /// empty tests element. The server element is left empty.
        /// OpenXmlTakesTheHostOfTheDatabaseEntryThatTheFileNames shows the host coming from the
        /// database entry that databaseType names.
        /// </summary>
        private void WriteSettings(string file, string box, string account = "1", string databaseType = "StandardDB")
        {
            new XDocument(new XElement("settings", new XElement("dorrinex", _dorrinex), new XElement("server", ""), new XElement("databaseFolder", "dbkanz"),
                new XElement("databaseType", databaseType), new XElement("account", account), new XElement("box", box), new XElement("tests")))
                .Save(Path.Combine(Application.GetConfigPath(), file));
        }

        /// <summary>
        /// Opens the plug-in as the host does and shows its control, so that it loads.
        /// </summary>
        private PluginUserControl Open()
        {
            // CreateUserControl is called before Initialize, and the cast throws if the plug-in
            // returns any other control type.
            PluginUserControl control = (PluginUserControl)_plugin.CreateUserControl();
            _plugin.Initialize();
            _form.Controls.Add(control);
            _form.Show();
            // Showing the form raises the control's load handling. DoEvents processes it,
            // including the message boxes of the settings check, before the test goes on.
            System.Windows.Forms.Application.DoEvents();
            return control;
        }

        private static T Field<T>(object owner, string name)
        {
            // GetType().GetField with NonPublic finds only private fields declared on the runtime
            // type itself. A wrong name gives null and then a NullReferenceException, and a wrong
            // T gives an InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static CheckEdit Check(Control control, string name)
        {
            // Searches all nested controls. Single throws unless exactly one control has that
            // name.
            return (CheckEdit)control.Controls.Find(name, true).Single();
        }

        private static ToolStripItem ToolbarItem(Control control, string text)
        {
            // The toolbar is a plain ToolStrip inside a DevExpress BarDockControl, and exactly one
            // may exist.
            ToolStrip toolbar = control.Controls.OfType<DevExpress.XtraBars.BarDockControl>().SelectMany(d => d.Controls.OfType<ToolStrip>()).Single();
            // Hosted controls carry no useful text, so any ToolStripControlHost is matched under
            // the fixed name "Einstellungswahl". A second hosted item would make Single throw.
            // Example: ToolbarItem(c, "Start") compares "Start" with each other item's Text.
            return toolbar.Items.Cast<ToolStripItem>().Single(i => text == (i is ToolStripControlHost ? "Einstellungswahl" : i.Text));
        }

        private static ComboBoxEdit SettingsList(Control control)
        {
            // Index 0 is the entry for creating new settings, and the settings file names follow
            // it, as OpenSetsUpTheFoldersCreatesTheSettingsAndChecksThem asserts.
            return (ComboBoxEdit)((ToolStripControlHost)ToolbarItem(control, "Einstellungswahl")).Control;
        }

        /// <summary>
        /// Acts on the next dialog of that type once its modal loop runs.
        /// </summary>
        private static void OnDialog<TForm>(Action<TForm> act) where TForm : Form
        {
            // Must be called before the action that opens the dialog, because ShowDialog does not
            // return until the dialog closes. A Windows Forms timer ticks on the UI thread inside
            // that modal loop and checks every 50 ms. If no dialog appears, the timer keeps
            // ticking.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Requiring Modal skips the test's own shown form, so OnDialog<Form> still picks
                // only the dialog.
                TForm dialog = System.Windows.Forms.Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog != null)
                {
                    // The timer is disposed before the action runs, so the action runs once. It
                    // also means an OnDialog call made inside the action schedules the next dialog
                    // on its own timer.
                    timer.Dispose();
                    act(dialog);
                }
            };
            timer.Start();
        }

        private static void OK(Form dialog)
        {
            // The dialog type must declare a private field simpleButtonOk.
            Field<SimpleButton>(dialog, "simpleButtonOk").PerformClick();
        }

        /// <summary>
        /// Starts the chosen tests and waits until the run has ended.
        /// </summary>
        private string Run(PluginUserControl control)
        {
            _progress.Clear();
            ToolbarItem(control, "Start").PerformClick();
            return WaitForTheRun(control);
        }

        private string WaitForTheRun(PluginUserControl control)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps messages so the run's UI updates can be processed. After 60 seconds it stops
            // waiting without failing, and the log read below then decides the test.
            while (!Field<bool>(control, "_canClose") && watch.Elapsed.TotalSeconds < 60)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pass handles messages posted as the run ended.
            System.Windows.Forms.Application.DoEvents();
            // Single requires exactly one log file under log/APIProfileTest. Each test starts with
            // an empty config folder, so only one run's file should be there.
            return File.ReadAllText(Directory.GetFiles(Path.Combine(Application.GetConfigPath(), "log", "APIProfileTest")).Single());
        }

        /// <summary>
        /// Registers a DDE service "DORRINEX" that accepts connections but never answers.
        /// </summary>
        private static TcpListener SilentDorrinex()
        {
            // Port 0 lets the system choose a free port. LocalEndpoint then holds the port
            // actually bound.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ndde"));
            // This is the file DdeClient.Connect reads. It sits in the shared temp folder, not
            // under Root, so it outlives the test until the next registration overwrites it. The
            // listener never reads or writes, so the client's CONNECT waits for an ACK that never
            // comes.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "ndde", "DORRINEX.port"), ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            return listener;
        }

        [Fact]
        public void OpenSetsUpTheFoldersCreatesTheSettingsAndChecksThem()
        {
            // No settings file exists yet, so opening creates the default one. It gives three
            // messages, the third being the settings warning that names the missing box. Start
            // stays off because no test is chosen.
            PluginUserControl control = Open();

            Assert.True(Directory.Exists(Path.Combine(Application.GetConfigPath(), "APIProfileTest")));
            Assert.True(File.Exists(_settings));
            Assert.Equal(new object[] { "Neue Einstellungen anlegen...", "APIProfileTestSettings.xml" }, SettingsList(control).Items.Cast<object>());
            Assert.Equal("APIProfileTestSettings.xml", SettingsList(control).EditValue);
            Assert.Equal(3, Messages.Count);
            Assert.EndsWith("Bitte angeben: " + Environment.NewLine + "Office Manager-Fach" + Environment.NewLine, Messages[2]);
            // The objects test needs the box, so it is disabled. Ping and the C++ DLL test stay
            // enabled.
            Assert.False(Check(control, "checkEditDataObjects").Enabled);
            Assert.True(Check(control, "checkEditDataPing").Enabled);
            Assert.True(Check(control, "checkEditDllCPlus").Enabled);
            Assert.False(ToolbarItem(control, "Start").Enabled);
        }

        [Fact]
        public void DecliningTheStartQuestionsLeavesAnEmptyControl()
        {
            // Answering Yes to every box stops opening at the first question: one message, and no
            // folder is created.
            Answer = text => DialogResult.Yes;
            PluginUserControl control = Open();

            Assert.Empty(control.Controls);
            Assert.Single(Messages);
            Assert.False(Directory.Exists(Path.Combine(Application.GetConfigPath(), "APIProfileTest")));
        }

        [Fact]
        public void ChoosingAnotherSettingsFileLoadsAndChecksIt()
        {
            // The default file is complete and file B has an empty box. Opening therefore gives
            // two messages, one fewer than in the first test.
            WriteSettings("APIProfileTestSettings.xml", "Fach");
            WriteSettings("APIProfileTestSettingsB.xml", "");
            PluginUserControl control = Open();
            Assert.Equal(2, Messages.Count);

            // Index 2 is file B (0 is new settings, 1 the default file). Changing the selection
            // loads and checks B before the next line runs.
            SettingsList(control).SelectedIndex = 2;

            Assert.EndsWith("Bitte angeben: " + Environment.NewLine + "Office Manager-Fach" + Environment.NewLine, Messages.Last());
            Assert.Equal(Path.Combine(Application.GetConfigPath(), "APIProfileTestSettingsB.xml"), Field<string>(control, "_currentSettingsFilePath"));
            Assert.False(Check(control, "checkEditDataObjects").Enabled);
        }

        [Fact]
        public void NewSettingsAreCreatedFromTheTemplateAndEditedInTheDialog()
        {
            WriteSettings("APIProfileTestSettings.xml", "Fach");
            PluginUserControl control = Open();
            // The nested OnDialog registers the settings form before the name dialog's OK is
            // clicked, so its timer is already running when that form opens. The name has no
            // extension, and the file is created with .xml added.
            OnDialog<SettingsNameForm>(dialog =>
            {
                Field<TextEdit>(dialog, "textEditName").Text = "APIProfileTestSettingsNeu";
                OnDialog<SettingsForm>(settings =>
                {
                    Field<TextEdit>(settings, "textEditBox").Text = "Posteingang";
                    Field<TextEdit>(settings, "textEditComment").Text = "Zweiter Server";
                    OK(settings);
                });
                OK(dialog);
            });

            SettingsList(control).SelectedIndex = 0;

            string created = Path.Combine(Application.GetConfigPath(), "APIProfileTestSettingsNeu.xml");
            XElement saved = XDocument.Load(created).Root;
            Assert.Equal("Posteingang", saved.Element("box").Value);
            Assert.Equal(_dorrinex, saved.Element("dorrinex").Value);
            // The comment reaches the Testmanager (see the last assertion) but is not written to
            // the saved file.
            Assert.Null(saved.Element("comment"));
            Assert.Equal("APIProfileTestSettingsNeu.xml", SettingsList(control).EditValue);
            Assert.EndsWith("Office Manager-Fach" + Environment.NewLine, Messages.Last());
            Assert.True(Check(control, "checkEditDataObjects").Enabled);
            Assert.Equal("Zweiter Server", Field<Testmanager>(control, "_testMan").Comment);
        }

        [Fact]
        public void CancellingAnExistingNameFallsBackToTheFirstSettings()
        {
            WriteSettings("APIProfileTestSettings.xml", "Fach");
            WriteSettings("APIProfileTestSettingsB.xml", "Fach");
            PluginUserControl control = Open();
            // Answer is replaced after Open, so the questions during opening still got the
            // constructor's answers. Here the "Die Datei" question is cancelled.
            Answer = text => text.StartsWith("Die Datei") ? DialogResult.Cancel : DialogResult.OK;
            OnDialog<SettingsNameForm>(dialog =>
            {
                Field<TextEdit>(dialog, "textEditName").Text = "APIProfileTestSettingsB.xml";
                OK(dialog);
            });

            // Selecting index 0 opens the name dialog, which OnDialog fills with an existing file
            // name.
            SettingsList(control).SelectedIndex = 0;

            Assert.StartsWith("Die Datei APIProfileTestSettingsB.xml existiert bereits.", Messages.Last());
            Assert.Equal(3, SettingsList(control).Items.Count);
            // After the cancel the list still has three entries, and index 1, the first settings
            // file, is selected again.
            Assert.Equal(1, SettingsList(control).SelectedIndex);
            Assert.Equal(_settings, Field<string>(control, "_currentSettingsFilePath"));
        }

        [Fact]
        public void CheckBoxesSetTheChosenTestsAndStart()
        {
            // The empty box makes the settings check fail, yet the chosen tests still run.
            WriteSettings("APIProfileTestSettings.xml", "");
            PluginUserControl control = Open();
            Testmanager tests = Field<Testmanager>(control, "_testMan");
            ToolStripItem start = ToolbarItem(control, "Start");

            Check(control, "checkEditDataPing").Checked = true;
            Check(control, "checkEditDdeSend").Checked = true;
            Assert.Equal(Testmanager.TestsToExecute.ServerPing | Testmanager.TestsToExecute.DdeSend, tests.Tests);
            Assert.True(start.Enabled);
            Check(control, "checkEditDataPing").Checked = false;
            Assert.Equal(Testmanager.TestsToExecute.DdeSend, tests.Tests);
            Check(control, "checkEditDdeSend").Checked = false;
            Assert.Equal(Testmanager.TestsToExecute.None, tests.Tests);
            Assert.False(start.Enabled);

            // The settings failed the check, and a run still reports each test.
            Check(control, "checkEditFileTemp").Checked = true;
            Run(control);
            // One test was chosen, so there are two events: one for the test and a closing one
            // that repeats value 1.
            Assert.Equal(new[] { 1, 1 }, _progress.Select(p => p.Value));
            Check(control, "checkEditFileTemp").Checked = false;

            // "Alle" leaves the disabled objects test out.
            Check(control, "checkEditAll").Checked = true;
            // 255 sets all eight test flags. Minus 4 removes the objects test, disabled by the
            // empty box, which leaves seven tests.
            Assert.Equal(255 - 4, (int)tests.Tests);
            Assert.Equal(7, tests.NumberOfTests);
        }

        [Fact]
        public void StartWritesEachTestsResultIntoTheProtocolAndShowsIt()
        {
            WriteSettings("APIProfileTestSettings.xml", "Fach");
            // Starts DorrinexSoftware.exe under mono with standard output redirected. Its output
            // lines show the commands it received.
            Process dorrinex = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "DorrinexSoftware.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            try
            {
                // This first line is read before Open, so the plug-in connects only once the
                // server reports it is ready.
                Assert.Equal("DORRINEX bereit für DDE-Verbindungen.", dorrinex.StandardOutput.ReadLine());
                PluginUserControl control = Open();
                Check(control, "checkEditAll").Checked = true;

                string log = Run(control);

                Assert.Contains("DORRINEX-Pfad: " + _dorrinex, log);
                Assert.Contains("Server: localhost", log);
                Assert.Contains("Office Manager-Fach: Fach", log);
                Assert.Contains(" Dateien lesen, speichern, kopieren (Office-Profile) ", log);
                Assert.Contains("Datei kopieren [ms]: ", log);
                Assert.Contains(" Dateien lesen, speichern (Temp-Verzeichnis) ", log);
                Assert.Contains("Dateigröße: 1048576 Bytes", log);
                Assert.Contains("100 Objekte anlegen [ms]: ", log);
                Assert.Contains("100 Objekte löschen [ms]: ", log);
                // Account 1 and box Fach from WriteSettings give dbkanz/1/Fach. It must be empty
                // after the objects test has created and deleted its 100 objects.
                Assert.Empty(Directory.GetFiles(Path.Combine(_dorrinex, "dbkanz", "1", "Fach")));
                Assert.Contains("Ping localhost: Success", log);
                Assert.Contains("Daten senden [ms]: ", log);
                Assert.Contains("DorrinexApi.dll freigeben [ms]: ", log);
                Assert.Contains("DorrinexApiCli.dll laden [ms]: ", log);
                Assert.Contains("DorrinexApiNet.dll laden [ms]: ", log);
                // The sections must appear in this order: Temp folder, then server ping, then the
                // C# DLL.
                Assert.True(log.IndexOf("Temp-Verzeichnis") < log.IndexOf("Server-Ping") && log.IndexOf("Server-Ping") < log.IndexOf("C#-DLL"));
                // The server's lines show the CONNECT with the topic, then the POKE carrying the
                // test data.
                Assert.Equal("Empfangen: CONNECT APIProfileTest", dorrinex.StandardOutput.ReadLine());
                Assert.StartsWith("Empfangen: POKE APIProfileTest Testdaten", dorrinex.StandardOutput.ReadLine());
                // Eight tests report values 1 to 8, each with maximum 8. A final event repeats 8
                // with the text "Tests beendet".
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 8 }, _progress.Select(p => p.Value));
                Assert.All(_progress, p => Assert.Equal(8, p.Maximum));
                Assert.Equal("Tests beendet", _progress.Last().Text);
                // Only the two messages from opening. The full run shows no further box.
                Assert.Equal(2, Messages.Count);

                string shown = null;
                // The log viewer is modal, so the handler is registered before the toolbar click.
                // It reads the dialog's single TextBox.
                OnDialog<Form>(dialog =>
                {
                    shown = dialog.Controls.OfType<TextBox>().Single().Text;
                    dialog.Close();
                });
                ToolbarItem(control, "Protokolle anzeigen").PerformClick();
                Assert.Equal(log, shown);
            }
            finally
            {
                // In finally, so the server process is ended even when an assertion fails.
                dorrinex.Kill();
            }
        }

        [Fact]
        public void DdeWithoutTheDorrinexSoftwareEndsTheRunWithAnError()
        {
            WriteSettings("APIProfileTestSettings.xml", "Fach");
            // Stopping the listener leaves a port file that points to a closed port. Connect then
            // fails with a SocketException, which DdeClient wraps in the DdeException whose
            // message is asserted below.
            TcpListener stopped = SilentDorrinex();
            stopped.Stop();
            PluginUserControl control = Open();
            Check(control, "checkEditFileTemp").Checked = true;
            Check(control, "checkEditDdeSend").Checked = true;

            string log = Run(control);

            Assert.Equal("Fehler: Der Client konnte keine Verbindung zu DORRINEX|APIProfileTest herstellen.", Messages.Last());
            // The Temp folder test still ran and logged its file size. No "Tests beendet" event
            // follows, and Start is enabled again.
            Assert.Contains("Dateigröße: 1048576 Bytes", log);
            Assert.True(ToolbarItem(control, "Start").Enabled);
            Assert.DoesNotContain(_progress, p => p.Text == "Tests beendet");
        }

        [Fact]
        public void WhileARunIsActiveStartStaysOffAndClosingIsRefusedAndKeepsTheTestFiles()
        {
            WriteSettings("APIProfileTestSettings.xml", "Fach");
            WriteSettings("APIProfileTestSettingsB.xml", "Fach");
            TcpListener silent = SilentDorrinex();
            PluginUserControl control = Open();
            Check(control, "checkEditFileProfiles").Checked = true;
            Check(control, "checkEditDdeSend").Checked = true;
            ToolbarItem(control, "Start").PerformClick();
            // Blocks until the plug-in connects, so from here the run is waiting for an ACK in its
            // DDE conversation.
            TcpClient conversation = silent.AcceptTcpClient();

            // Neither ticking another test nor switching settings turns Start back on while the
            // run is active.
            Check(control, "checkEditFileTemp").Checked = true;
            Assert.False(ToolbarItem(control, "Start").Enabled);
            SettingsList(control).SelectedIndex = 2;
            Assert.False(ToolbarItem(control, "Start").Enabled);

            string profileFolder = Path.Combine(Application.GetConfigPath(), "APIProfileTest");
            // Closing is refused during the run, the control stays alive, and two test files
            // remain in the profile folder.
            Assert.False(_plugin.TryDestroyUserControl());
            Assert.False(control.IsDisposed);
            Assert.Equal(2, Directory.GetFiles(profileFolder).Length);

            // Closing the connection makes the client's ReadLine return null instead of "ACK".
            // Send then throws and the run ends.
            conversation.Close();
            silent.Stop();
            WaitForTheRun(control);
            // Once the run has ended, closing succeeds, the control is disposed and the profile
            // folder is emptied.
            Assert.True(_plugin.TryDestroyUserControl());
            Assert.True(control.IsDisposed);
            Assert.Empty(Directory.GetFiles(profileFolder));
        }

        [Fact]
        public void SettingsCheckDisablesTheTestsOfMissingFieldsAndWarnsOnce()
        {
            PluginUserControl control = Open();
            // The messages from opening are cleared, so Single below sees only this check's
            // warning.
            Messages.Clear();

            // With every argument empty, six labels are listed. The seventh argument is not among
            // the required fields, and the Temp folder test needs none of them, so it stays
            // enabled.
            Assert.False(control.SetAndCheckSettings("", "", "", "", "", "", ""));
            Assert.Equal("Unvollständige oder fehlerhafte Einstellungen. Bitte angeben: " + Environment.NewLine + string.Concat(
                new[] { "Dorrinex-Pfad", "Server-IP", "Datenbankordner", "Datenbankart", "Mandantennummer", "Office Manager-Fach" }.Select(l => l + Environment.NewLine)), Messages.Single());
            foreach (string name in new[] { "checkEditDllCli", "checkEditDllCPlus", "checkEditDllCSharp", "checkEditDataPing", "checkEditDataObjects" })
            {
                Assert.False(Check(control, name).Enabled, name);
            }
            Assert.True(Check(control, "checkEditFileTemp").Enabled);

            // "x" as the account number is listed like the empty box. With path and server set,
            // ping and the C++ DLL test are enabled again.
            Assert.False(control.SetAndCheckSettings(_dorrinex, "localhost", "dbkanz", "StandardDB", "x", "", ""));
            Assert.EndsWith(" " + Environment.NewLine + "Mandantennummer" + Environment.NewLine + "Office Manager-Fach" + Environment.NewLine, Messages.Last());
            Assert.False(Check(control, "checkEditDataObjects").Enabled);
            Assert.True(Check(control, "checkEditDataPing").Enabled);
            Assert.True(Check(control, "checkEditDllCPlus").Enabled);

            // "0" is accepted and no new message appears. Type StandardDB selects the first
            // database entry.
            Assert.True(control.SetAndCheckSettings(_dorrinex, "localhost", "dbkanz", "StandardDB", "0", "Fach", ""));
            Assert.Equal(2, Messages.Count);
            Assert.True(Check(control, "checkEditDataObjects").Enabled);
            Assert.Same(Application.Instance.AllDatabaseInfos[0], control.ActiveDatenbankInfo);
        }

        [Fact]
        public void OpenXmlTakesTheHostOfTheDatabaseEntryThatTheFileNames()
        {
            // The new entry's CustomName "Filiale" matches databaseType. Its ServerName
            // "filialserver:1433" yields the host "filialserver" without the port, and activation
            // moves from the first entry to the second.
            Application.Instance.CurrentConfiguration.DatenbankInfos.Add(new DatenbankInfo { Name = "Zweite", CustomName = "Filiale", ServerName = "filialserver:1433" });
            WriteSettings("APIProfileTestSettings.xml", "Fach", databaseType: "Filiale");
            PluginUserControl control = Open();

            Assert.Equal("filialserver", Field<Testmanager>(control, "_testMan").DatabaseServer);
            Assert.False(Application.Instance.AllDatabaseInfos[0].IsActivated);
            Assert.True(Application.Instance.AllDatabaseInfos[1].IsActivated);
            Assert.Same(Application.Instance.AllDatabaseInfos[1], control.ActiveDatenbankInfo);
        }

        [Fact]
        public void LoggingCentresTheSectionInItsStarLine()
        {
            ErrorInfo error;
            ILogfileWriter writer = Application.Instance.LogfileProvider.CreateNewLogfileWriter("Logging", LogfileType.Protocolfile, out error);
            new Logging(writer).StartSection("Run");

            string line = File.ReadAllLines(Directory.GetFiles(Path.Combine(Application.GetConfigPath(), "log", "Logging")).Single()).Single();
            // Example for "Run": 54 stars, a space, the name, a space and 54 stars, 113 characters
            // in all.
            Assert.Equal(new string('*', 54) + " Run " + new string('*', 54), line);
        }
    }
}
