namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    partial class SettingsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlDorrinexPath = new DevExpress.XtraEditors.LabelControl();
            this.textEditDorrinexPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDatabase = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlServer = new DevExpress.XtraEditors.LabelControl();
            this.textEditServer = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDatabaseFolder = new DevExpress.XtraEditors.LabelControl();
            this.textEditDatabaseFolder = new DevExpress.XtraEditors.TextEdit();
            this.labelControlAccount = new DevExpress.XtraEditors.LabelControl();
            this.textEditAccount = new DevExpress.XtraEditors.TextEdit();
            this.labelControlBox = new DevExpress.XtraEditors.LabelControl();
            this.textEditBox = new DevExpress.XtraEditors.TextEdit();
            this.labelControlComment = new DevExpress.XtraEditors.LabelControl();
            this.textEditComment = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDorrinexPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDatabaseFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDorrinexPath
            // 
            this.labelControlDorrinexPath.Location = new System.Drawing.Point(12, 18);
            this.labelControlDorrinexPath.Name = "labelControlDorrinexPath";
            this.labelControlDorrinexPath.TabIndex = 0;
            this.labelControlDorrinexPath.Text = "DORRINEX-Pfad:";
            // 
            // textEditDorrinexPath
            // 
            this.textEditDorrinexPath.Location = new System.Drawing.Point(130, 15);
            this.textEditDorrinexPath.Name = "textEditDorrinexPath";
            this.textEditDorrinexPath.Size = new System.Drawing.Size(330, 20);
            this.textEditDorrinexPath.TabIndex = 1;
            // 
            // labelControlDatabase
            // 
            this.labelControlDatabase.Location = new System.Drawing.Point(12, 46);
            this.labelControlDatabase.Name = "labelControlDatabase";
            this.labelControlDatabase.TabIndex = 2;
            this.labelControlDatabase.Text = "Datenbank:";
            // 
            // comboBoxEditDatabase
            // 
            this.comboBoxEditDatabase.Location = new System.Drawing.Point(130, 43);
            this.comboBoxEditDatabase.Name = "comboBoxEditDatabase";
            this.comboBoxEditDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDatabase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDatabase.Size = new System.Drawing.Size(330, 20);
            this.comboBoxEditDatabase.TabIndex = 3;
            // 
            // labelControlServer
            // 
            this.labelControlServer.Location = new System.Drawing.Point(12, 74);
            this.labelControlServer.Name = "labelControlServer";
            this.labelControlServer.TabIndex = 4;
            this.labelControlServer.Text = "Server:";
            // 
            // textEditServer
            // 
            this.textEditServer.Location = new System.Drawing.Point(130, 71);
            this.textEditServer.Name = "textEditServer";
            this.textEditServer.Size = new System.Drawing.Size(330, 20);
            this.textEditServer.TabIndex = 5;
            // 
            // labelControlDatabaseFolder
            // 
            this.labelControlDatabaseFolder.Location = new System.Drawing.Point(12, 102);
            this.labelControlDatabaseFolder.Name = "labelControlDatabaseFolder";
            this.labelControlDatabaseFolder.TabIndex = 6;
            this.labelControlDatabaseFolder.Text = "Datenbankordner:";
            // 
            // textEditDatabaseFolder
            // 
            this.textEditDatabaseFolder.Location = new System.Drawing.Point(130, 99);
            this.textEditDatabaseFolder.Name = "textEditDatabaseFolder";
            this.textEditDatabaseFolder.Size = new System.Drawing.Size(330, 20);
            this.textEditDatabaseFolder.TabIndex = 7;
            // 
            // labelControlAccount
            // 
            this.labelControlAccount.Location = new System.Drawing.Point(12, 130);
            this.labelControlAccount.Name = "labelControlAccount";
            this.labelControlAccount.TabIndex = 8;
            this.labelControlAccount.Text = "Mandantennummer:";
            // 
            // textEditAccount
            // 
            this.textEditAccount.Location = new System.Drawing.Point(130, 127);
            this.textEditAccount.Name = "textEditAccount";
            this.textEditAccount.Properties.Mask.EditMask = "d";
            this.textEditAccount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditAccount.Size = new System.Drawing.Size(330, 20);
            this.textEditAccount.TabIndex = 9;
            // 
            // labelControlBox
            // 
            this.labelControlBox.Location = new System.Drawing.Point(12, 158);
            this.labelControlBox.Name = "labelControlBox";
            this.labelControlBox.TabIndex = 10;
            this.labelControlBox.Text = "Office Manager-Fach:";
            // 
            // textEditBox
            // 
            this.textEditBox.Location = new System.Drawing.Point(130, 155);
            this.textEditBox.Name = "textEditBox";
            this.textEditBox.Size = new System.Drawing.Size(330, 20);
            this.textEditBox.TabIndex = 11;
            // 
            // labelControlComment
            // 
            this.labelControlComment.Location = new System.Drawing.Point(12, 186);
            this.labelControlComment.Name = "labelControlComment";
            this.labelControlComment.TabIndex = 12;
            this.labelControlComment.Text = "Kommentar:";
            // 
            // textEditComment
            // 
            this.textEditComment.Location = new System.Drawing.Point(130, 183);
            this.textEditComment.Name = "textEditComment";
            this.textEditComment.Size = new System.Drawing.Size(330, 20);
            this.textEditComment.TabIndex = 13;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Location = new System.Drawing.Point(304, 221);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 14;
            this.simpleButtonOk.Text = "OK";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(385, 221);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 15;
            this.simpleButtonCancel.Text = "Abbrechen";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(474, 256);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.textEditComment);
            this.Controls.Add(this.labelControlComment);
            this.Controls.Add(this.textEditBox);
            this.Controls.Add(this.labelControlBox);
            this.Controls.Add(this.textEditAccount);
            this.Controls.Add(this.labelControlAccount);
            this.Controls.Add(this.textEditDatabaseFolder);
            this.Controls.Add(this.labelControlDatabaseFolder);
            this.Controls.Add(this.textEditServer);
            this.Controls.Add(this.labelControlServer);
            this.Controls.Add(this.comboBoxEditDatabase);
            this.Controls.Add(this.labelControlDatabase);
            this.Controls.Add(this.textEditDorrinexPath);
            this.Controls.Add(this.labelControlDorrinexPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen bearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.textEditDorrinexPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDatabaseFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlDorrinexPath;
        private DevExpress.XtraEditors.TextEdit textEditDorrinexPath;
        private DevExpress.XtraEditors.LabelControl labelControlDatabase;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDatabase;
        private DevExpress.XtraEditors.LabelControl labelControlServer;
        private DevExpress.XtraEditors.TextEdit textEditServer;
        private DevExpress.XtraEditors.LabelControl labelControlDatabaseFolder;
        private DevExpress.XtraEditors.TextEdit textEditDatabaseFolder;
        private DevExpress.XtraEditors.LabelControl labelControlAccount;
        private DevExpress.XtraEditors.TextEdit textEditAccount;
        private DevExpress.XtraEditors.LabelControl labelControlBox;
        private DevExpress.XtraEditors.TextEdit textEditBox;
        private DevExpress.XtraEditors.LabelControl labelControlComment;
        private DevExpress.XtraEditors.TextEdit textEditComment;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
