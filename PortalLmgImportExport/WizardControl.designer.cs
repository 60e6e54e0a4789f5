namespace Dorrinex.EnterpriseManager.Plugins.PortalLmgImportExport
{
    partial class WizardControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlDatabase = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHelptext = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNameText = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelControlName = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDatabase.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDatabase
            // 
            this.labelControlDatabase.Location = new System.Drawing.Point(9, 9);
            this.labelControlDatabase.Name = "labelControlDatabase";
            this.labelControlDatabase.Size = new System.Drawing.Size(123, 13);
            this.labelControlDatabase.TabIndex = 2;
            this.labelControlDatabase.Text = "Pfad zur Sicherungsdatei:";
            // 
            // labelControlHelptext
            // 
            this.labelControlHelptext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlHelptext.Appearance.Options.UseTextOptions = true;
            this.labelControlHelptext.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlHelptext.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlHelptext.Location = new System.Drawing.Point(151, 51);
            this.labelControlHelptext.MaximumSize = new System.Drawing.Size(500, 0);
            this.labelControlHelptext.MinimumSize = new System.Drawing.Size(419, 13);
            this.labelControlHelptext.Name = "labelControlHelptext";
            this.labelControlHelptext.Size = new System.Drawing.Size(419, 13);
            this.labelControlHelptext.TabIndex = 12;
            this.labelControlHelptext.Text = "text";
            // 
            // labelControlNameText
            // 
            this.labelControlNameText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlNameText.Location = new System.Drawing.Point(151, 32);
            this.labelControlNameText.Name = "labelControlNameText";
            this.labelControlNameText.Size = new System.Drawing.Size(20, 13);
            this.labelControlNameText.TabIndex = 11;
            this.labelControlNameText.Text = "text";
            // 
            // labelControlDescription
            // 
            this.labelControlDescription.Location = new System.Drawing.Point(9, 51);
            this.labelControlDescription.Name = "labelControlDescription";
            this.labelControlDescription.Size = new System.Drawing.Size(68, 13);
            this.labelControlDescription.TabIndex = 10;
            this.labelControlDescription.Text = "Beschreibung:";
            // 
            // labelControlName
            // 
            this.labelControlName.Location = new System.Drawing.Point(9, 32);
            this.labelControlName.Name = "labelControlName";
            this.labelControlName.Size = new System.Drawing.Size(94, 13);
            this.labelControlName.TabIndex = 9;
            this.labelControlName.Text = "Name der Aufgabe:";
            // 
            // comboBoxEditDatabase
            // 
            this.comboBoxEditDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEditDatabase.Location = new System.Drawing.Point(151, 6);
            this.comboBoxEditDatabase.MaximumSize = new System.Drawing.Size(500, 20);
            this.comboBoxEditDatabase.MinimumSize = new System.Drawing.Size(419, 20);
            this.comboBoxEditDatabase.Name = "comboBoxEditDatabase";
            this.comboBoxEditDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDatabase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDatabase.Size = new System.Drawing.Size(419, 20);
            this.comboBoxEditDatabase.TabIndex = 13;
            this.comboBoxEditDatabase.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDatabase_SelectedIndexChanged);
            // 
            // WizardControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditDatabase);
            this.Controls.Add(this.labelControlHelptext);
            this.Controls.Add(this.labelControlNameText);
            this.Controls.Add(this.labelControlDescription);
            this.Controls.Add(this.labelControlName);
            this.Controls.Add(this.labelControlDatabase);
            this.Name = "WizardControl";
            this.Size = new System.Drawing.Size(588, 435);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDatabase.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlDatabase;
        private DevExpress.XtraEditors.LabelControl labelControlHelptext;
        private DevExpress.XtraEditors.LabelControl labelControlNameText;
        private DevExpress.XtraEditors.LabelControl labelControlDescription;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDatabase;
    }
}
