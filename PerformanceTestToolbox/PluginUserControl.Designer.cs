namespace Dorrinex.EnterpriseManager.Plugins.PerformanceTestToolbox
{
    partial class PluginUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginUserControl));
            this.checkEditDataObjects = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDataPing = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAll = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlDatabase = new DevExpress.XtraEditors.GroupControl();
            this.textEditObjectCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControlDde = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditDdeSend = new DevExpress.XtraEditors.CheckEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.groupControlDll = new DevExpress.XtraEditors.GroupControl();
            this.checkEditDllCSharp = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDllCli = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDllCPlus = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlFilesys = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditFileProfiles = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditFileTemp = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barEditItemSettingsList = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxSettings = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barLargeButtonItemSettings = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemLogs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemStart = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControlOptions = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerTestsAndLogs = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataObjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataPing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDatabase)).BeginInit();
            this.groupControlDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditObjectCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDde)).BeginInit();
            this.groupControlDde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDdeSend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDll)).BeginInit();
            this.groupControlDll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDllCSharp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDllCli.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDllCPlus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFilesys)).BeginInit();
            this.groupControlFilesys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFileProfiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFileTemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOptions)).BeginInit();
            this.panelControlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTestsAndLogs)).BeginInit();
            this.splitContainerTestsAndLogs.Panel1.SuspendLayout();
            this.splitContainerTestsAndLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkEditDataObjects
            // 
            this.checkEditDataObjects.Location = new System.Drawing.Point(5, 25);
            this.checkEditDataObjects.Name = "checkEditDataObjects";
            this.checkEditDataObjects.Properties.Caption = "Objekte anlegen und löschen, Anzahl:";
            this.checkEditDataObjects.Size = new System.Drawing.Size(206, 19);
            this.checkEditDataObjects.TabIndex = 4;
            this.checkEditDataObjects.Tag = "4";
            this.checkEditDataObjects.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // checkEditDataPing
            // 
            this.checkEditDataPing.Location = new System.Drawing.Point(5, 50);
            this.checkEditDataPing.Name = "checkEditDataPing";
            this.checkEditDataPing.Properties.Caption = "Server-Ping";
            this.checkEditDataPing.Size = new System.Drawing.Size(85, 19);
            this.checkEditDataPing.TabIndex = 6;
            this.checkEditDataPing.Tag = "8";
            this.checkEditDataPing.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // checkEditAll
            // 
            this.checkEditAll.Location = new System.Drawing.Point(0, 1);
            this.checkEditAll.Name = "checkEditAll";
            this.checkEditAll.Properties.Caption = "Alle";
            this.checkEditAll.Size = new System.Drawing.Size(75, 19);
            this.checkEditAll.TabIndex = 1;
            this.checkEditAll.CheckedChanged += new System.EventHandler(this.checkEditAll_CheckedChanged);
            // 
            // groupControlDatabase
            // 
            this.groupControlDatabase.Controls.Add(this.textEditObjectCount);
            this.groupControlDatabase.Controls.Add(this.checkEditDataObjects);
            this.groupControlDatabase.Controls.Add(this.checkEditDataPing);
            this.groupControlDatabase.Location = new System.Drawing.Point(18, 181);
            this.groupControlDatabase.Name = "groupControlDatabase";
            this.groupControlDatabase.Size = new System.Drawing.Size(292, 76);
            this.groupControlDatabase.TabIndex = 3;
            this.groupControlDatabase.Text = "Datenbank";
            // 
            // textEditObjectCount
            // 
            this.textEditObjectCount.EditValue = "100";
            this.textEditObjectCount.Location = new System.Drawing.Point(217, 24);
            this.textEditObjectCount.Name = "textEditObjectCount";
            this.textEditObjectCount.Properties.Mask.EditMask = "d";
            this.textEditObjectCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditObjectCount.Size = new System.Drawing.Size(60, 20);
            this.textEditObjectCount.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(3, -3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(310, 51);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Es können einzelne Tests oder alle ausgewählt werden. Die Auswahl wird dann automatisier nacheinander ausgeführt und die Ergebnisse in ein Logfile geschrieben.";
            // 
            // groupControlDde
            // 
            this.groupControlDde.Controls.Add(this.labelControl2);
            this.groupControlDde.Controls.Add(this.checkEditDdeSend);
            this.groupControlDde.Location = new System.Drawing.Point(18, 122);
            this.groupControlDde.Name = "groupControlDde";
            this.groupControlDde.Size = new System.Drawing.Size(292, 53);
            this.groupControlDde.TabIndex = 4;
            this.groupControlDde.Text = "DDE";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(266, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(21, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "ADD";
            // 
            // checkEditDdeSend
            // 
            this.checkEditDdeSend.Location = new System.Drawing.Point(5, 25);
            this.checkEditDdeSend.Name = "checkEditDdeSend";
            this.checkEditDdeSend.Properties.Caption = "Kanal öffnen und Daten senden";
            this.checkEditDdeSend.Size = new System.Drawing.Size(175, 19);
            toolTipItem1.Text = "die DORRINEX-Software muss für diesen Test auf dem gegenwärtigen Rechner gestartet sein";
            superToolTip1.Items.Add(toolTipItem1);
            this.checkEditDdeSend.SuperTip = superToolTip1;
            this.checkEditDdeSend.TabIndex = 7;
            this.checkEditDdeSend.Tag = "16";
            this.checkEditDdeSend.ToolTipController = this.toolTipController1;
            this.checkEditDdeSend.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // groupControlDll
            // 
            this.groupControlDll.Controls.Add(this.checkEditDllCSharp);
            this.groupControlDll.Controls.Add(this.checkEditDllCli);
            this.groupControlDll.Controls.Add(this.checkEditDllCPlus);
            this.groupControlDll.Location = new System.Drawing.Point(18, 263);
            this.groupControlDll.Name = "groupControlDll";
            this.groupControlDll.Size = new System.Drawing.Size(292, 100);
            this.groupControlDll.TabIndex = 5;
            this.groupControlDll.Text = "DLLs";
            // 
            // checkEditDllCSharp
            // 
            this.checkEditDllCSharp.Location = new System.Drawing.Point(5, 75);
            this.checkEditDllCSharp.Name = "checkEditDllCSharp";
            this.checkEditDllCSharp.Properties.Caption = "C#-DLL laden";
            this.checkEditDllCSharp.Size = new System.Drawing.Size(168, 19);
            this.checkEditDllCSharp.TabIndex = 10;
            this.checkEditDllCSharp.Tag = "128";
            this.checkEditDllCSharp.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // checkEditDllCli
            // 
            this.checkEditDllCli.Location = new System.Drawing.Point(5, 50);
            this.checkEditDllCli.Name = "checkEditDllCli";
            this.checkEditDllCli.Properties.Caption = "CLI-DLL laden";
            this.checkEditDllCli.Size = new System.Drawing.Size(168, 19);
            this.checkEditDllCli.TabIndex = 9;
            this.checkEditDllCli.Tag = "64";
            this.checkEditDllCli.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // checkEditDllCPlus
            // 
            this.checkEditDllCPlus.Location = new System.Drawing.Point(5, 25);
            this.checkEditDllCPlus.Name = "checkEditDllCPlus";
            this.checkEditDllCPlus.Properties.Caption = "C++-DLL laden";
            this.checkEditDllCPlus.Size = new System.Drawing.Size(168, 19);
            this.checkEditDllCPlus.TabIndex = 8;
            this.checkEditDllCPlus.Tag = "32";
            this.checkEditDllCPlus.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // groupControlFilesys
            // 
            this.groupControlFilesys.Controls.Add(this.labelControl4);
            this.groupControlFilesys.Controls.Add(this.checkEditFileProfiles);
            this.groupControlFilesys.Controls.Add(this.checkEditFileTemp);
            this.groupControlFilesys.Location = new System.Drawing.Point(18, 26);
            this.groupControlFilesys.Name = "groupControlFilesys";
            this.groupControlFilesys.Size = new System.Drawing.Size(292, 90);
            this.groupControlFilesys.TabIndex = 6;
            this.groupControlFilesys.Text = "Dateisystem";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(266, 28);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(21, 13);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "ADD";
            // 
            // checkEditFileProfiles
            // 
            this.checkEditFileProfiles.Location = new System.Drawing.Point(5, 25);
            this.checkEditFileProfiles.Name = "checkEditFileProfiles";
            this.checkEditFileProfiles.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditFileProfiles.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditFileProfiles.Properties.Caption = "Dateien lesen, speichern, kopieren (Office-Profile)";
            this.checkEditFileProfiles.Size = new System.Drawing.Size(255, 30);
            this.checkEditFileProfiles.TabIndex = 2;
            this.checkEditFileProfiles.Tag = "1";
            this.checkEditFileProfiles.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // checkEditFileTemp
            // 
            this.checkEditFileTemp.Location = new System.Drawing.Point(5, 62);
            this.checkEditFileTemp.Name = "checkEditFileTemp";
            this.checkEditFileTemp.Properties.Caption = "Dateien lesen, speichern  (Temp-Verzeichnis)";
            this.checkEditFileTemp.Size = new System.Drawing.Size(286, 19);
            this.checkEditFileTemp.TabIndex = 3;
            this.checkEditFileTemp.Tag = "2";
            this.checkEditFileTemp.CheckedChanged += new System.EventHandler(this.CheckedChangedOptions);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barEditItemSettingsList,
            this.barLargeButtonItemLogs,
            this.barLargeButtonItemSettings,
            this.barLargeButtonItemStart});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 10;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxSettings});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemSettingsList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemLogs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemStart)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barEditItemSettingsList
            // 
            this.barEditItemSettingsList.Caption = "Einstellungswahl";
            this.barEditItemSettingsList.Edit = this.repositoryItemComboBoxSettings;
            this.barEditItemSettingsList.EditWidth = 163;
            this.barEditItemSettingsList.Id = 2;
            this.barEditItemSettingsList.Name = "barEditItemSettingsList";
            // 
            // repositoryItemComboBoxSettings
            // 
            this.repositoryItemComboBoxSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxSettings.Items.AddRange(new object[] {
            "Neue Einstellungen anlegen..."});
            this.repositoryItemComboBoxSettings.Name = "repositoryItemComboBoxSettings";
            this.repositoryItemComboBoxSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemComboBoxSettings.SelectedIndexChanged += new System.EventHandler(this.repositoryItemComboBoxSettings_SelectedIndexChanged);
            // 
            // barLargeButtonItemSettings
            // 
            this.barLargeButtonItemSettings.Caption = "Einstellungen bearbeiten";
            this.barLargeButtonItemSettings.Id = 8;
            this.barLargeButtonItemSettings.Name = "barLargeButtonItemSettings";
            this.barLargeButtonItemSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSettings_ItemClick);
            // 
            // barLargeButtonItemLogs
            // 
            this.barLargeButtonItemLogs.Caption = "Protokolle anzeigen";
            this.barLargeButtonItemLogs.Id = 7;
            this.barLargeButtonItemLogs.ImageOptions.ImageIndex = 2;
            this.barLargeButtonItemLogs.Name = "barLargeButtonItemLogs";
            this.barLargeButtonItemLogs.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemLogs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLogs_ItemClick);
            // 
            // barLargeButtonItemStart
            // 
            this.barLargeButtonItemStart.Caption = "Start";
            this.barLargeButtonItemStart.Id = 9;
            this.barLargeButtonItemStart.ImageOptions.ImageIndex = 1;
            this.barLargeButtonItemStart.Name = "barLargeButtonItemStart";
            this.barLargeButtonItemStart.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemStart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStart_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(530, 42);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 502);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(530, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 42);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 460);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(530, 42);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 460);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "Info.png");
            this.imageCollection.Images.SetKeyName(1, "in-bearbeitung.png");
            this.imageCollection.Images.SetKeyName(2, "Protokoll.png");
            // 
            // panelControlOptions
            // 
            this.panelControlOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlOptions.Controls.Add(this.labelControl3);
            this.panelControlOptions.Controls.Add(this.groupControlFilesys);
            this.panelControlOptions.Controls.Add(this.checkEditAll);
            this.panelControlOptions.Controls.Add(this.groupControlDde);
            this.panelControlOptions.Controls.Add(this.groupControlDll);
            this.panelControlOptions.Controls.Add(this.groupControlDatabase);
            this.panelControlOptions.Location = new System.Drawing.Point(3, 54);
            this.panelControlOptions.Name = "panelControlOptions";
            this.panelControlOptions.Size = new System.Drawing.Size(325, 393);
            this.panelControlOptions.TabIndex = 12;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(99, 369);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(211, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "ADD: Dorrinex-Software muss gestartet sein";
            // 
            // splitContainerTestsAndLogs
            // 
            this.splitContainerTestsAndLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTestsAndLogs.Location = new System.Drawing.Point(0, 42);
            this.splitContainerTestsAndLogs.Name = "splitContainerTestsAndLogs";
            this.splitContainerTestsAndLogs.Panel1.AutoScroll = true;
            this.splitContainerTestsAndLogs.Panel1.Controls.Add(this.panelControlOptions);
            this.splitContainerTestsAndLogs.Panel1.Controls.Add(this.labelControl1);
            this.splitContainerTestsAndLogs.Panel1.Text = "Panel1";
            this.splitContainerTestsAndLogs.Panel2.Text = "Panel2";
            this.splitContainerTestsAndLogs.Panel2Collapsed = true;
            this.splitContainerTestsAndLogs.Size = new System.Drawing.Size(530, 460);
            this.splitContainerTestsAndLogs.SplitterDistance = 280;
            this.splitContainerTestsAndLogs.TabIndex = 17;
            this.splitContainerTestsAndLogs.Text = "splitContainerControl1";
            // 
            // PluginUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainerTestsAndLogs);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PluginUserControl";
            this.Size = new System.Drawing.Size(530, 502);
            this.Load += new System.EventHandler(this.PluginUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataPing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDatabase)).EndInit();
            this.groupControlDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditObjectCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDde)).EndInit();
            this.groupControlDde.ResumeLayout(false);
            this.groupControlDde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDdeSend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDll)).EndInit();
            this.groupControlDll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDllCSharp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDllCli.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDllCPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFilesys)).EndInit();
            this.groupControlFilesys.ResumeLayout(false);
            this.groupControlFilesys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFileProfiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFileTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlOptions)).EndInit();
            this.panelControlOptions.ResumeLayout(false);
            this.panelControlOptions.PerformLayout();
            this.splitContainerTestsAndLogs.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTestsAndLogs)).EndInit();
            this.splitContainerTestsAndLogs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditDataObjects;
        private DevExpress.XtraEditors.CheckEdit checkEditDataPing;
        private DevExpress.XtraEditors.CheckEdit checkEditAll;
        private DevExpress.XtraEditors.GroupControl groupControlDatabase;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControlDde;
        private DevExpress.XtraEditors.CheckEdit checkEditDdeSend;
        private DevExpress.XtraEditors.GroupControl groupControlDll;
        private DevExpress.XtraEditors.CheckEdit checkEditDllCPlus;
        private DevExpress.XtraEditors.GroupControl groupControlFilesys;
        private DevExpress.XtraEditors.CheckEdit checkEditFileProfiles;
        private DevExpress.XtraEditors.CheckEdit checkEditFileTemp;
        private DevExpress.XtraEditors.TextEdit textEditObjectCount;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.CheckEdit checkEditDllCSharp;
        private DevExpress.XtraEditors.CheckEdit checkEditDllCli;
        private DevExpress.XtraEditors.PanelControl panelControlOptions;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraBars.BarEditItem barEditItemSettingsList;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSettings;
        private System.Windows.Forms.SplitContainer splitContainerTestsAndLogs;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSettings;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemLogs;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemStart;
    }
}
