// Stand-in for the Dorrinex Enterprise Manager host program: composes the plug-ins of the plug-in folder
// with MEF, lists them by their "Name" metadata, opens the chosen one's control, runs its functions
// through their wizards, shows the progress events, and destroys the control before it switches or
// closes. It does the host's part for the two plug-ins and no more. See README.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Plugin;
using Application = Dorrinex.EnterpriseManager.Foundation.Framework.Application;

namespace Dorrinex.EnterpriseManager.Host
{
    internal class HostForm : Form
    {
        private readonly ListBox _pluginList = new ListBox { Dock = DockStyle.Left, Width = 330 };
        private readonly ListBox _functionList = new ListBox { Dock = DockStyle.Fill };
        private readonly Panel _pluginPanel = new Panel { Dock = DockStyle.Fill };
        private readonly ToolStripProgressBar _progress = new ToolStripProgressBar();
        private readonly ToolStripStatusLabel _progressText = new ToolStripStatusLabel();
        private Lazy<IEnterpriseManagerPlugin, IDictionary<string, object>> _openPlugin;

        [ImportMany]
        private IEnumerable<Lazy<IEnterpriseManagerPlugin, IDictionary<string, object>>> _plugins = null;

        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new HostForm());
        }

        private HostForm()
        {
            Text = "Dorrinex Enterprise Manager (Stand-in)";
            Width = 1000;
            Height = 700;
            // The plug-ins' own dependencies lie beside them in the plug-in folder.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(Application.Instance.PluginPath, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            new CompositionContainer(new DirectoryCatalog(Application.Instance.PluginPath)).ComposeParts(this);
            _pluginList.Items.AddRange(_plugins.OrderBy(p => (string)p.Metadata["Name"]).Select(p => (object)p.Metadata["Name"]).ToArray());
            Button open = new Button { Text = "Plugin öffnen", Dock = DockStyle.Bottom };
            open.Click += (s, e) => OpenPlugin();
            Button run = new Button { Text = "Funktion ausführen", Dock = DockStyle.Right, Width = 140 };
            run.Click += (s, e) => RunFunction();
            Panel functions = new Panel { Dock = DockStyle.Top, Height = 60 };
            functions.Controls.Add(_functionList);
            functions.Controls.Add(run);
            Panel left = new Panel { Dock = DockStyle.Left, Width = 330 };
            left.Controls.Add(_pluginList);
            left.Controls.Add(open);
            StatusStrip status = new StatusStrip();
            status.Items.Add(_progress);
            status.Items.Add(_progressText);
            Controls.Add(_pluginPanel);
            Controls.Add(functions);
            Controls.Add(left);
            Controls.Add(status);
            PluginEventProvider.Instance.RaiseProgressEvent += (s, e) =>
            {
                _progress.Maximum = Math.Max(e.Maximum, 1);
                _progress.Value = Math.Min(e.Value, _progress.Maximum);
                _progressText.Text = e.Value + "/" + e.Maximum + " " + e.Info?.Name + " " + e.Text;
            };
            FormClosing += (s, e) => e.Cancel = !ClosePlugin();
        }

        private bool ClosePlugin()
        {
            if (_openPlugin != null && !_openPlugin.Value.TryDestroyUserControl())
            {
                return false;
            }
            _openPlugin = null;
            _pluginPanel.Controls.Clear();
            _functionList.Items.Clear();
            return true;
        }

        private void OpenPlugin()
        {
            if (_pluginList.SelectedItem == null || !ClosePlugin())
            {
                return;
            }
            _openPlugin = _plugins.First(p => p.Metadata["Name"].Equals(_pluginList.SelectedItem));
            UserControl control = _openPlugin.Value.CreateUserControl();
            control.Dock = DockStyle.Fill;
            _pluginPanel.Controls.Add(control);
            _openPlugin.Value.Initialize();
            _functionList.DisplayMember = "Caption";
            _functionList.Items.AddRange((_openPlugin.Value.GetFunctions() ?? new List<PluginFunction>()).OrderBy(f => f.Order).ToArray());
        }

        private void RunFunction()
        {
            PluginFunction function = _functionList.SelectedItem as PluginFunction;
            if (function == null)
            {
                return;
            }
            IWizardControl wizard = function.WizardGetter(function.StartData);
            using (Form dialog = new Form { Text = function.Caption, Width = 640, Height = 320 })
            {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
                ok.Click += (s, e) => { if (wizard.IsValid()) dialog.DialogResult = DialogResult.OK; };
                Control control = (Control)wizard;
                control.Dock = DockStyle.Fill;
                dialog.Controls.Add(control);
                dialog.Controls.Add(ok);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _openPlugin.Value.CreateUserControl(wizard.ReturnData);
                    _openPlugin.Value.Initialize(new PluginInitData { StartFunction = true, FunctionName = wizard.ReturnData.FunctionName });
                }
                wizard.DisposeControl();
            }
        }
    }
}
