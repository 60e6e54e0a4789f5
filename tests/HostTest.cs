/*
 * Gives each test a host environment of its own. The constructor creates a new temp root, points
 * the shared Application configuration at the config, Dorrinex and Daten folders inside it, and
 * sends every message box through Answer while recording its text in Messages. Plugin composes a
 * plug-in from the test binaries through MEF. Dispose unhooks the message box and deletes the
 * root. Parallel runs are disabled because the Application instance and StandardMessageBox.Answer
 * are static state that every fixture rewrites.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Framework;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using Xunit;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorrinex.EnterpriseManager.Plugins.Tests
{
    /// <summary>
    /// Each test gets the host's folders in a new temp folder; message boxes are answered by Answer and recorded.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each fixture instance gets its
        /// own root, and CreateDirectory also creates the emtest parent.
        /// </summary>
        protected readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "emtest", Guid.NewGuid().ToString("N"))).FullName;
        protected readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The delegate is read again at each message box, so a test or subclass can replace it at
        /// any point and the new answers apply from then on.
        /// </summary>
        protected Func<string, DialogResult> Answer = text => DialogResult.OK;

        protected HostTest()
        {
            Application.Instance.ConfigPath = Folder("config");
            Application.Instance.CurrentConfiguration.InstallationPfad = Folder("Dorrinex");
            Application.Instance.CurrentConfiguration.DatenbankInfos = new List<DatenbankInfo>
            {
                new DatenbankInfo { Name = "StandardDB", CustomName = "StandardDB", ServerName = "localhost:1433", DatenPfad = Folder("Daten") }
            };
            StandardMessageBox.Answer = (text, caption) =>
            {
                Messages.Add(text);
                return Answer(text);
            };
        }

        /// <summary>
        /// CreateDirectory does nothing if the folder exists, so calling this twice with the same
        /// name returns the same path.
        /// </summary>
        protected string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Root, name)).FullName;
        }

        /// <summary>
        /// Composes the plug-in of that name as the host does, through its MEF export.
        /// </summary>
        protected static IEnterpriseManagerPlugin Plugin(string name)
        {
            // The catalog loads every assembly in the test binary folder. Single throws if no
            // export or more than one export carries that Name metadata.
            var catalog = new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory);
            return new CompositionContainer(catalog).GetExports<IEnterpriseManagerPlugin, IDictionary<string, object>>()
                .Single(p => (string)p.Metadata["Name"] == name).Value;
        }

        public virtual void Dispose()
        {
            // The hook captures this instance's Messages and Answer, so it is cleared before the
            // root is deleted.
            StandardMessageBox.Answer = null;
            Directory.Delete(Root, true);
        }
    }
}
