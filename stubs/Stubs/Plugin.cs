// Stand-in for the plug-in interface of the Dorrinex Enterprise Manager host (namespace
// Dorrinex.EnterpriseManager.Foundation.Plugin): only the members that the plug-ins call. See README.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrinex.EnterpriseManager.Foundation.Plugin
{
    /// <summary>
    /// Schnittstelle, die jedes Plugin des Enterprise Managers per MEF exportiert.
    /// </summary>
    public interface IEnterpriseManagerPlugin
    {
        bool HasGUI { get; }
        UserControl CreateUserControl(PluginStartData startData = null);
        bool TryDestroyUserControl();
        PluginSettings GetSettings();
        List<PluginFunction> GetFunctions();
        string Execute(object[] parameters);
        void Initialize(PluginInitData initData = null);
    }

    /// <summary>
    /// Aufzählungen der Plugin-Metadaten.
    /// </summary>
    public static class PluginEnums
    {
        [Flags]
        public enum Prerequisites { None = 0, StandardDb = 1, MainDb = 2, DbConnection = 4 }

        public enum FeatureLevel { Standard, Professional }

        [Flags]
        public enum Properties { None = 0, Show = 1, View = 2, BackgroundProcessEnabled = 4 }

        public enum PluginView { Main, Wizard }
    }

    /// <summary>
    /// Startdaten, mit denen der Host ein Plugin bzw. eine Plugin-Funktion startet.
    /// </summary>
    public class PluginStartData
    {
        public PluginStartData(PluginEnums.PluginView view, string functionName)
        {
            View = view;
            FunctionName = functionName;
        }

        public PluginEnums.PluginView View { get; set; }
        public string FunctionName { get; set; }
        public bool LeaveDashboardOpen { get; set; }
    }

    /// <summary>
    /// Daten für die Initialisierung eines Plugins.
    /// </summary>
    public class PluginInitData
    {
        public bool StartFunction { get; set; }
        public string FunctionName { get; set; }
    }

    /// <summary>
    /// Einstellungen eines Plugins.
    /// </summary>
    public class PluginSettings
    {
    }

    /// <summary>
    /// Eine Funktion eines Plugins, die der Host über ihren Assistenten startet.
    /// </summary>
    public class PluginFunction
    {
        public PluginFunction(string pluginType, int order, string caption, PluginStartData startData, Func<PluginStartData, IWizardControl> wizardGetter)
        {
            Order = order;
            Caption = caption;
            StartData = startData;
            WizardGetter = wizardGetter;
        }

        public int Order { get; }
        public string Caption { get; }
        public PluginStartData StartData { get; }
        public Func<PluginStartData, IWizardControl> WizardGetter { get; }
    }

    /// <summary>
    /// Benachrichtigungen des Hosts an das Steuerelement eines Plugins.
    /// </summary>
    public interface IPluginControlNotification
    {
        void BuildUp();
        bool CanClose();
        void TearDown();
    }

    /// <summary>
    /// Assistent einer Plugin-Funktion.
    /// </summary>
    public interface IWizardControl
    {
        PluginStartData ReturnData { get; }
        string ReturnInfo { get; set; }
        bool IsValid();
        bool CanClose();
        void DisposeControl();
    }

    /// <summary>
    /// Leitet die Fortschrittsmeldungen der Plugins an den Host weiter.
    /// </summary>
    public class PluginEventProvider
    {
        public static PluginEventProvider Instance { get; } = new PluginEventProvider();

        /// <summary>
        /// Der Host zeigt jede hier gemeldete Fortschrittsmeldung an.
        /// </summary>
        public event EventHandler<ProgressValueEventArgs> RaiseProgressEvent;

        public void OnRaiseProgressEvent(ProgressValueEventArgs e)
        {
            RaiseProgressEvent?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Fortschrittsmeldung eines Plugins.
    /// </summary>
    public class ProgressValueEventArgs : EventArgs
    {
        public ProgressValueEventArgs(int value, ProgressInfo info, int maximum, string text)
        {
            Value = value;
            Info = info;
            Maximum = maximum;
            Text = text;
        }

        public int Value { get; }
        public ProgressInfo Info { get; }
        public int Maximum { get; }
        public string Text { get; }

        public class ProgressInfo
        {
            public enum ProgressType { UsageOfTotalNumberOfItems }

            public ProgressInfo(ProgressType type, string name)
            {
                Name = name;
            }

            public string Name { get; }
        }
    }
}
