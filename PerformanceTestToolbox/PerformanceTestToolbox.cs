/*
 * Exposes a GUI-only performance test tool to the host through MEF export metadata. GetSettings,
 * GetFunctions and Execute return null, so all the work happens in the user control. The host
 * creates the control, then calls Initialize, which builds it up only if it exists.
 * TryDestroyUserControl lets the control veto closing, and otherwise tears it down and disposes
 * it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Plugin;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    [Export(typeof(IEnterpriseManagerPlugin))]
    [ExportMetadata("Name", "DORRINEX-Installation\\APIProfileTest")]
    [ExportMetadata("Type", "APIProfileTest")]
    [ExportMetadata("Prerequisite", PluginEnums.Prerequisites.None)]
    [ExportMetadata("Level", PluginEnums.FeatureLevel.Professional)]
    [ExportMetadata("Properties", PluginEnums.Properties.BackgroundProcessEnabled)]
    internal class PerformanceTestToolbox : IEnterpriseManagerPlugin
    {
        public const string TypeName = "APIProfileTest";

        #region User Control

        private PluginUserControl _userControl;

        /// <summary>
        /// The control is kept in _userControl so Initialize and TryDestroyUserControl act on the
        /// same instance; startData is ignored.
        /// </summary>
        public UserControl CreateUserControl(PluginStartData startData = null)
        {
            _userControl = new PluginUserControl();
            return _userControl;
        }

        /// <summary>
        /// Returns true when there is no control or it was torn down and released, and false when
        /// CanClose refuses, which leaves the control untouched.
        /// </summary>
        public bool TryDestroyUserControl()
        {
            if (_userControl != null)
            {
                // safe to close?
                if (!_userControl.CanClose())
                    return false;

                // tear down
                _userControl.TearDown();
                _userControl.Dispose();
                _userControl = null;
            }

            return true;
        }
        #endregion

        #region Plugin

        public bool HasGUI
        {
            get { return true; }
        }

        public PluginSettings GetSettings()
        {
            return null;
        }

        public List<PluginFunction> GetFunctions()
        {
            return null;
        }

        public string Execute(object[] parameters)
        {
            return null;
        }

        public void Initialize(PluginInitData initData = null)
        {
            // Calling Initialize before CreateUserControl does nothing, so BuildUp only runs if
            // the host creates the control first.
            if (_userControl != null)
                _userControl.BuildUp();
        }
        #endregion
    }
}
