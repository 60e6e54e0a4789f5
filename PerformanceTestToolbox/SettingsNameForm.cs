using System;

namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    /// <summary>
    /// Dialog, der den Namen einer neuen Einstellungsdatei abfragt.
    /// </summary>
    public partial class SettingsNameForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SettingsNameForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gibt den eingegebenen Dateinamen ohne ".xml" zurück.
        /// </summary>
        public string FileName
        {
            get
            {
                string name = textEditName.Text.Trim();
                return name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
            }
        }

        /// <summary>
        /// Gibt OK nur frei, solange ein Name eingegeben ist.
        /// </summary>
        /// <param name="sender">Das Element, von dem aus der Ereignisaufruf ausgeführt wurde.</param>
        /// <param name="e">Parameter des Ereignisaufrufs</param>
        private void textEditName_TextChanged(object sender, EventArgs e)
        {
            simpleButtonOk.Enabled = FileName.Length > 0;
        }
    }
}
