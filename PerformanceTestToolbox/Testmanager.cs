/*
 * Holds the settings of one test run in properties that the caller fills in, then runs the
 * selected tests, timing each step through Logging.Start and WriteSpan. SetupFolders must run
 * before ExecuteTests, because the two file tests write into the work folders without creating
 * them. ExecuteTests goes through the flag values in ascending order, skips unselected ones, and
 * reports the count of finished tests to the BackgroundWorker after each one. DeleteFiles later
 * removes what the file tests leave in those two folders. DorrinexDir is dereferenced by the
 * database-object and DLL tests, so it must be set before they run.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using Dorrinex.EnterpriseManager.Foundation.Framework.Tools;
using Dorrinex.EnterpriseManager.Foundation.LogManager;
using NDde.Client;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    /// <summary>
    /// Umgebung für die Ausführung der Tests: Einstellungen, gewählte Tests und ihre Ausführung.
    /// </summary>
    class Testmanager
    {
        /// <summary>
        /// Die wählbaren Tests; die Werte stehen im Tag der Häkchen.
        /// </summary>
        [Flags]
        public enum TestsToExecute
        {
            /// <summary>
            /// None is skipped by ExecuteTests. Every other member is a distinct single bit, so
            /// NumberOfTests can count set bits to get the number of selected tests.
            /// </summary>
            None = 0,
            FileProfiles = 1,
            FileTemp = 2,
            DatabaseObjects = 4,
            ServerPing = 8,
            DdeSend = 16,
            DllCPlus = 32,
            DllCli = 64,
            DllCSharp = 128
        }

        /// <summary>
        /// Dateinamen der DLLs im DORRINEX-Verzeichnis.
        /// </summary>
        public const string CPlusDllName = "DorrinexApi.dll";
        public const string CliDllName = "DorrinexApiCli.dll";
        public const string CSharpDllName = "DorrinexApiNet.dll";

        /// <summary>
        /// Name des Arbeitsordners der Dateitests im Konfigurations- und im Temp-Pfad.
        /// </summary>
        private const string WorkFolderName = "APIProfileTest";
        private const string TestFileName = "APIProfileTest.txt";

        public TestsToExecute Tests { get; set; }

        /// <summary>
        /// Anzahl der gewählten Tests.
        /// </summary>
        public int NumberOfTests
        {
            get
            {
                int count = 0;
                // flags & (flags - 1) clears the lowest set bit, so the loop runs once per
                // selected test. Example: FileTemp|ServerPing|DllCli = 2+8+64 = 74 becomes 72,
                // then 64, then 0, giving a count of 3.
                for (int flags = (int)Tests; flags != 0; flags &= flags - 1)
                {
                    count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Number of object files the DatabaseObjects test creates and then deletes. With zero or
        /// less, both loops are skipped, but both spans are still logged.
        /// </summary>
        public int ObjectCount { get; set; }
        public DirectoryInfo DorrinexDir { get; set; }
        public string DatabaseServer { get; set; }
        public string DatabaseFolder { get; set; }
        public string DatabaseType { get; set; }
        public int AccountNumber { get; set; }
        public string OfficeManagerBox { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// Recomputed on every access from the configuration path. TempFolder is built the same way
        /// from the user's temp path.
        /// </summary>
        private string ProfileFolder
        {
            get { return Path.Combine(Application.GetConfigPath(), WorkFolderName); }
        }

        private string TempFolder
        {
            get { return Path.Combine(Path.GetTempPath(), WorkFolderName); }
        }

        /// <summary>
        /// Legt die Arbeitsordner der Dateitests an.
        /// </summary>
        public void SetupFolders()
        {
            // CreateDirectory does nothing if the folder already exists, so repeated setup is
            // harmless.
            Directory.CreateDirectory(ProfileFolder);
            Directory.CreateDirectory(TempFolder);
        }

        /// <summary>
        /// Führt die gewählten Tests in der Reihenfolge ihrer Werte aus und schreibt die Ergebnisse ins Protokoll.
        /// </summary>
        /// <param name="worker">Meldet nach jedem Test die Anzahl der erledigten Tests.</param>
        /// <param name="logWriter">Protokoll des Laufs</param>
        public void ExecuteTests(BackgroundWorker worker, ILogfileWriter logWriter)
        {
            Logging log = new Logging(logWriter);
            log.StartSection("APIProfileTest " + DateTime.Now);
            log.Write("DORRINEX-Pfad: " + DorrinexDir);
            log.Write("Server: " + DatabaseServer);
            log.Write("Datenbankordner: " + DatabaseFolder);
            log.Write("Datenbankart: " + DatabaseType);
            log.Write("Mandantennummer: " + AccountNumber);
            log.Write("Office Manager-Fach: " + OfficeManagerBox);
            log.Write("Kommentar: " + Comment);
            int done = 0;
            // Enum.GetValues returns the members sorted by value, so the tests run from
            // FileProfiles (1) to DllCSharp (128), whatever order they were ticked in.
            foreach (TestsToExecute test in Enum.GetValues(typeof(TestsToExecute)))
            {
                // A test runs only when its bit is set in Tests.
                if (test == TestsToExecute.None || (Tests & test) != test)
                {
                    continue;
                }
                switch (test)
                {
                    case TestsToExecute.FileProfiles:
                        log.StartSection("Dateien lesen, speichern, kopieren (Office-Profile)");
                        // The copy goes into the same folder and reads the file TestFile has just
                        // written, so TestFile must come first. Overwrite is true, so an earlier
                        // copy does not make the test fail.
                        string copy = Path.Combine(ProfileFolder, "Kopie_" + TestFileName);
                        TestFile(log, ProfileFolder);
                        log.Start();
                        File.Copy(Path.Combine(ProfileFolder, TestFileName), copy, true);
                        log.WriteSpan("Datei kopieren [ms]");
                        break;
                    case TestsToExecute.FileTemp:
                        log.StartSection("Dateien lesen, speichern (Temp-Verzeichnis)");
                        TestFile(log, TempFolder);
                        break;
                    case TestsToExecute.DatabaseObjects:
                        log.StartSection("Objekte anlegen und löschen");
                        // Builds DorrinexDir\DatabaseFolder\AccountNumber\OfficeManagerBox and
                        // creates any missing part. Creating the folder is not part of the timed
                        // span.
                        string box = Directory.CreateDirectory(Path.Combine(DorrinexDir.FullName, DatabaseFolder, AccountNumber.ToString(), OfficeManagerBox)).FullName;
                        log.Start();
                        // Creating and deleting are timed separately. With ObjectCount 3, the
                        // files are APIProfileTest_0.obj to APIProfileTest_2.obj.
                        for (int i = 0; i < ObjectCount; i++)
                        {
                            File.WriteAllText(Path.Combine(box, "APIProfileTest_" + i + ".obj"), "Objekt " + i);
                        }
                        log.WriteSpan(ObjectCount + " Objekte anlegen [ms]");
                        log.Start();
                        for (int i = 0; i < ObjectCount; i++)
                        {
                            File.Delete(Path.Combine(box, "APIProfileTest_" + i + ".obj"));
                        }
                        log.WriteSpan(ObjectCount + " Objekte löschen [ms]");
                        break;
                    case TestsToExecute.ServerPing:
                        log.StartSection("Server-Ping");
                        using (Ping ping = new Ping())
                        {
                            // The status is logged next to the round-trip time, so a failed ping
                            // shows in the log instead of stopping the run.
                            PingReply reply = ping.Send(DatabaseServer);
                            log.Write("Ping " + DatabaseServer + ": " + reply.Status + ", " + reply.RoundtripTime + " ms");
                        }
                        break;
                    case TestsToExecute.DdeSend:
                        log.StartSection("DDE: Kanal öffnen und Daten senden");
                        // Connects to DDE service "DORRINEX" on topic "APIProfileTest". The using
                        // block releases the conversation even if Connect or Poke throws.
                        using (DdeClient client = new DdeClient("DORRINEX", "APIProfileTest"))
                        {
                            log.Start();
                            client.Connect();
                            log.WriteSpan("Kanal öffnen [ms]");
                            log.Start();
                            // Waits up to 5000 ms for the server to accept the data.
                            client.Poke("APIProfileTest", "Testdaten " + DateTime.Now, 5000);
                            log.WriteSpan("Daten senden [ms]");
                            client.Disconnect();
                        }
                        break;
                    case TestsToExecute.DllCPlus:
                        log.StartSection("C++-DLL laden");
                        string native = Path.Combine(DorrinexDir.FullName, CPlusDllName);
                        log.Start();
                        // LoadLibrary returns IntPtr.Zero on failure. The exception thrown then
                        // ends ExecuteTests, so later tests neither run nor report progress.
                        IntPtr module = WinApi.LoadLibrary(native);
                        if (module == IntPtr.Zero)
                        {
                            throw new FileLoadException("Die C++-DLL konnte nicht geladen werden.", native);
                        }
                        log.WriteSpan(CPlusDllName + " laden [ms]");
                        log.Start();
                        // Freeing right after loading keeps repeated runs from accumulating
                        // references to the module.
                        WinApi.FreeLibrary(module);
                        log.WriteSpan(CPlusDllName + " freigeben [ms]");
                        break;
                    case TestsToExecute.DllCli:
                        log.StartSection("CLI-DLL laden");
                        TestAssembly(log, CliDllName);
                        break;
                    case TestsToExecute.DllCSharp:
                        log.StartSection("C#-DLL laden");
                        TestAssembly(log, CSharpDllName);
                        break;
                }
                // done counts finished tests, so after a full run it equals NumberOfTests. The
                // worker must have WorkerReportsProgress set, or ReportProgress throws.
                worker.ReportProgress(++done);
            }
        }

        /// <summary>
        /// Schreibt die Testdatei in den Ordner und liest sie zurück.
        /// </summary>
        private static void TestFile(Logging log, string folder)
        {
            string file = Path.Combine(folder, TestFileName);
            // 1024 * 1024 = 1,048,576 'x' characters. Each is one byte in UTF-8, so the character
            // length read back equals the file size logged as bytes.
            string content = new string('x', 1024 * 1024);
            log.Start();
            File.WriteAllText(file, content);
            log.WriteSpan("Datei speichern [ms]");
            log.Start();
            int length = File.ReadAllText(file).Length;
            log.WriteSpan("Datei lesen [ms]");
            log.Write("Dateigröße: " + length + " Bytes");
        }

        /// <summary>
        /// Lädt die Assembly aus dem DORRINEX-Verzeichnis.
        /// </summary>
        private void TestAssembly(Logging log, string fileName)
        {
            log.Start();
            // LoadFile needs an absolute path, which DirectoryInfo.FullName provides. The assembly
            // stays loaded in the application domain after the test.
            Assembly assembly = Assembly.LoadFile(Path.Combine(DorrinexDir.FullName, fileName));
            log.WriteSpan(fileName + " laden [ms]");
            log.Write("Geladen: " + assembly.FullName);
        }

        /// <summary>
        /// Löscht die Dateien, die die Tests in den Arbeitsordnern hinterlassen haben.
        /// </summary>
        public void DeleteFiles()
        {
            // Only files directly inside the two work folders are deleted. The folders stay, and
            // the object files of DatabaseObjects live elsewhere and are not touched. A missing
            // folder is skipped.
            foreach (string folder in new[] { ProfileFolder, TempFolder })
            {
                if (Directory.Exists(folder))
                {
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        File.Delete(file);
                    }
                }
            }
        }
    }
}
