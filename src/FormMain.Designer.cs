namespace Chameleon_Branding_Player
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCheckForUpdates = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelIP = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshAssetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshProgramScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.assetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTriggerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brandingCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.channelPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.triggerPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.useSystemTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readTodaysLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogsDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.reportABugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactSelveTraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridChannels = new Telerik.WinControls.UI.RadGridView();
            this.bgWorkerDaily = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.timerDaily = new System.Windows.Forms.Timer(this.components);
            this.timerTimecode = new System.Windows.Forms.Timer(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuBrandingPlayer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShutdown = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.bgWorkerAssets = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerGetProgramSchedule = new System.ComponentModel.BackgroundWorker();
            this.bgWorkerGetProgramScheduleNow = new System.ComponentModel.BackgroundWorker();
            this.radTextBoxTrigger = new Telerik.WinControls.UI.RadTextBox();
            this.radButtonTrigger = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerAssets = new System.Windows.Forms.Timer(this.components);
            this.radRadioButtonAutomationCommand = new Telerik.WinControls.UI.RadRadioButton();
            this.radRadioButtonBrandingCommand = new Telerik.WinControls.UI.RadRadioButton();
            this.timerAgentStatus = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels.MasterTemplate)).BeginInit();
            this.trayMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonAutomationCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonBrandingCommand)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCheckForUpdates,
            this.toolStripStatusLabelIP});
            this.statusStrip1.Location = new System.Drawing.Point(0, 380);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 17, 0);
            this.statusStrip1.Size = new System.Drawing.Size(480, 22);
            this.statusStrip1.TabIndex = 59;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCheckForUpdates
            // 
            this.toolStripStatusLabelCheckForUpdates.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.toolStripStatusLabelCheckForUpdates.Name = "toolStripStatusLabelCheckForUpdates";
            this.toolStripStatusLabelCheckForUpdates.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelCheckForUpdates.ToolTipText = "Click to download";
            this.toolStripStatusLabelCheckForUpdates.Click += new System.EventHandler(this.toolStripStatusLabelCheckForUpdates_Click);
            // 
            // toolStripStatusLabelIP
            // 
            this.toolStripStatusLabelIP.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripStatusLabelIP.Name = "toolStripStatusLabelIP";
            this.toolStripStatusLabelIP.Size = new System.Drawing.Size(0, 17);
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.LightBlue;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuMain.Size = new System.Drawing.Size(480, 24);
            this.menuMain.TabIndex = 60;
            this.menuMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshAssetsToolStripMenuItem,
            this.refreshProgramScheduleToolStripMenuItem,
            this.toolStripSeparator5,
            this.assetsToolStripMenuItem,
            this.showTriggerToolStripMenuItem,
            this.brandingCommandsToolStripMenuItem,
            this.programScheduleToolStripMenuItem,
            this.toolStripSeparator4,
            this.channelPreferencesToolStripMenuItem,
            this.triggerPreferencesToolStripMenuItem,
            this.toolStripSeparator2,
            this.useSystemTrayToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // refreshAssetsToolStripMenuItem
            // 
            this.refreshAssetsToolStripMenuItem.Name = "refreshAssetsToolStripMenuItem";
            this.refreshAssetsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.refreshAssetsToolStripMenuItem.Text = "Refresh Assets";
            this.refreshAssetsToolStripMenuItem.Click += new System.EventHandler(this.refreshAssetsToolStripMenuItem_Click);
            // 
            // refreshProgramScheduleToolStripMenuItem
            // 
            this.refreshProgramScheduleToolStripMenuItem.Name = "refreshProgramScheduleToolStripMenuItem";
            this.refreshProgramScheduleToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.refreshProgramScheduleToolStripMenuItem.Text = "Refresh Program Schedule";
            this.refreshProgramScheduleToolStripMenuItem.Click += new System.EventHandler(this.refreshProgramScheduleToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(246, 6);
            // 
            // assetsToolStripMenuItem
            // 
            this.assetsToolStripMenuItem.Name = "assetsToolStripMenuItem";
            this.assetsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.assetsToolStripMenuItem.Text = "Assets...";
            this.assetsToolStripMenuItem.Click += new System.EventHandler(this.assetsToolStripMenuItem_Click);
            // 
            // showTriggerToolStripMenuItem
            // 
            this.showTriggerToolStripMenuItem.Name = "showTriggerToolStripMenuItem";
            this.showTriggerToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.showTriggerToolStripMenuItem.Text = "Automation Commands...";
            this.showTriggerToolStripMenuItem.Click += new System.EventHandler(this.showTriggerToolStripMenuItem_Click);
            // 
            // brandingCommandsToolStripMenuItem
            // 
            this.brandingCommandsToolStripMenuItem.Name = "brandingCommandsToolStripMenuItem";
            this.brandingCommandsToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.brandingCommandsToolStripMenuItem.Text = "Branding Commands...";
            this.brandingCommandsToolStripMenuItem.Click += new System.EventHandler(this.brandingCommandsToolStripMenuItem_Click);
            // 
            // programScheduleToolStripMenuItem
            // 
            this.programScheduleToolStripMenuItem.Name = "programScheduleToolStripMenuItem";
            this.programScheduleToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.programScheduleToolStripMenuItem.Text = "Program Schedule...";
            this.programScheduleToolStripMenuItem.Click += new System.EventHandler(this.programScheduleToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(246, 6);
            // 
            // channelPreferencesToolStripMenuItem
            // 
            this.channelPreferencesToolStripMenuItem.Name = "channelPreferencesToolStripMenuItem";
            this.channelPreferencesToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.channelPreferencesToolStripMenuItem.Text = "Channel Preferences...";
            this.channelPreferencesToolStripMenuItem.Click += new System.EventHandler(this.channelPreferencesToolStripMenuItem_Click);
            // 
            // triggerPreferencesToolStripMenuItem
            // 
            this.triggerPreferencesToolStripMenuItem.Name = "triggerPreferencesToolStripMenuItem";
            this.triggerPreferencesToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.triggerPreferencesToolStripMenuItem.Text = "Define Automation Commands...";
            this.triggerPreferencesToolStripMenuItem.Click += new System.EventHandler(this.triggerPreferencesToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // useSystemTrayToolStripMenuItem
            // 
            this.useSystemTrayToolStripMenuItem.CheckOnClick = true;
            this.useSystemTrayToolStripMenuItem.Name = "useSystemTrayToolStripMenuItem";
            this.useSystemTrayToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.useSystemTrayToolStripMenuItem.Text = "Use System Tray";
            this.useSystemTrayToolStripMenuItem.Click += new System.EventHandler(this.useSystemTrayToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readTodaysLogsToolStripMenuItem,
            this.openLogsDirectoryToolStripMenuItem,
            this.toolStripSeparator3,
            this.reportABugToolStripMenuItem,
            this.releaseNotesToolStripMenuItem,
            this.contactSelveTraToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // readTodaysLogsToolStripMenuItem
            // 
            this.readTodaysLogsToolStripMenuItem.Name = "readTodaysLogsToolStripMenuItem";
            this.readTodaysLogsToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.readTodaysLogsToolStripMenuItem.Text = "Read Today's Logs...";
            this.readTodaysLogsToolStripMenuItem.Click += new System.EventHandler(this.readTodaysLogsToolStripMenuItem_Click);
            // 
            // openLogsDirectoryToolStripMenuItem
            // 
            this.openLogsDirectoryToolStripMenuItem.Name = "openLogsDirectoryToolStripMenuItem";
            this.openLogsDirectoryToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.openLogsDirectoryToolStripMenuItem.Text = "Open Logs Directory...";
            this.openLogsDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openLogsDirectoryToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(188, 6);
            // 
            // reportABugToolStripMenuItem
            // 
            this.reportABugToolStripMenuItem.Name = "reportABugToolStripMenuItem";
            this.reportABugToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.reportABugToolStripMenuItem.Text = "Report a Bug...";
            this.reportABugToolStripMenuItem.Click += new System.EventHandler(this.reportABugToolStripMenuItem_Click);
            // 
            // releaseNotesToolStripMenuItem
            // 
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            this.releaseNotesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.releaseNotesToolStripMenuItem.Text = "Open Release Notes...";
            this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem_Click);
            // 
            // contactSelveTraToolStripMenuItem
            // 
            this.contactSelveTraToolStripMenuItem.Name = "contactSelveTraToolStripMenuItem";
            this.contactSelveTraToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.contactSelveTraToolStripMenuItem.Text = "Contact";
            this.contactSelveTraToolStripMenuItem.Click += new System.EventHandler(this.contactSelveTraToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // gridChannels
            // 
            this.gridChannels.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridChannels.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gridChannels.Location = new System.Drawing.Point(0, 25);
            // 
            // 
            // 
            this.gridChannels.MasterTemplate.AllowAddNewRow = false;
            this.gridChannels.MasterTemplate.AllowColumnChooser = false;
            this.gridChannels.MasterTemplate.AllowColumnReorder = false;
            this.gridChannels.MasterTemplate.AllowDeleteRow = false;
            this.gridChannels.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridChannels.MasterTemplate.AllowRowResize = false;
            gridViewTextBoxColumn1.HeaderText = "Timecode";
            gridViewTextBoxColumn1.Name = "columnTimecode";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.HeaderText = "Channel";
            gridViewTextBoxColumn2.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            gridViewTextBoxColumn2.Name = "columnChannel";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 250;
            gridViewTextBoxColumn3.HeaderText = "Port";
            gridViewTextBoxColumn3.Name = "columnPort";
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 80;
            gridViewCheckBoxColumn1.HeaderText = "On Air";
            gridViewCheckBoxColumn1.Name = "columnOnAir";
            gridViewCheckBoxColumn1.ReadOnly = true;
            this.gridChannels.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewCheckBoxColumn1});
            this.gridChannels.MasterTemplate.EnableGrouping = false;
            this.gridChannels.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridChannels.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridChannels.Name = "gridChannels";
            this.gridChannels.ReadOnly = true;
            this.gridChannels.ShowGroupPanel = false;
            this.gridChannels.Size = new System.Drawing.Size(479, 284);
            this.gridChannels.StandardTab = true;
            this.gridChannels.TabIndex = 61;
            this.gridChannels.TabStop = false;
            this.toolTip1.SetToolTip(this.gridChannels, "Double click on a channel to toggle it on/off air.");
            this.gridChannels.DoubleClick += new System.EventHandler(this.gridChannels_DoubleClick);
            // 
            // bgWorkerDaily
            // 
            this.bgWorkerDaily.WorkerSupportsCancellation = true;
            this.bgWorkerDaily.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerDaily_DoWork);
            this.bgWorkerDaily.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerDaily_RunWorkerCompleted);
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // timerDaily
            // 
            this.timerDaily.Enabled = true;
            this.timerDaily.Interval = 86400000;
            this.timerDaily.Tick += new System.EventHandler(this.timerDaily_Tick);
            // 
            // timerTimecode
            // 
            this.timerTimecode.Interval = 50;
            this.timerTimecode.Tick += new System.EventHandler(this.timerTimecode_Tick);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBrandingPlayer,
            this.mnuShutdown});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.Size = new System.Drawing.Size(158, 48);
            // 
            // mnuBrandingPlayer
            // 
            this.mnuBrandingPlayer.Name = "mnuBrandingPlayer";
            this.mnuBrandingPlayer.Size = new System.Drawing.Size(157, 22);
            this.mnuBrandingPlayer.Text = "Branding Player";
            this.mnuBrandingPlayer.Click += new System.EventHandler(this.mnuBrandingPlayer_Click);
            // 
            // mnuShutdown
            // 
            this.mnuShutdown.Name = "mnuShutdown";
            this.mnuShutdown.Size = new System.Drawing.Size(157, 22);
            this.mnuShutdown.Text = "Shutdown";
            this.mnuShutdown.Click += new System.EventHandler(this.mnuShutdown_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon.Icon");
            this.notifyIcon.Text = "Chameleon Branding Player";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // bgWorkerAssets
            // 
            this.bgWorkerAssets.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerAssets_DoWork);
            this.bgWorkerAssets.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerAssets_RunWorkerCompleted);
            // 
            // bgWorkerGetProgramSchedule
            // 
            this.bgWorkerGetProgramSchedule.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerGetProgramSchedule_DoWork);
            // 
            // bgWorkerGetProgramScheduleNow
            // 
            this.bgWorkerGetProgramScheduleNow.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerGetProgramScheduleNow_DoWork);
            this.bgWorkerGetProgramScheduleNow.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerGetProgramScheduleNow_RunWorkerCompleted);
            // 
            // radTextBoxTrigger
            // 
            this.radTextBoxTrigger.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radTextBoxTrigger.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radTextBoxTrigger.Location = new System.Drawing.Point(12, 346);
            this.radTextBoxTrigger.Name = "radTextBoxTrigger";
            this.radTextBoxTrigger.Size = new System.Drawing.Size(388, 23);
            this.radTextBoxTrigger.TabIndex = 0;
            this.toolTip1.SetToolTip(this.radTextBoxTrigger, "The trigger uses the selected channel above.");
            // 
            // radButtonTrigger
            // 
            this.radButtonTrigger.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.radButtonTrigger.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radButtonTrigger.Location = new System.Drawing.Point(409, 346);
            this.radButtonTrigger.Name = "radButtonTrigger";
            this.radButtonTrigger.Size = new System.Drawing.Size(62, 23);
            this.radButtonTrigger.TabIndex = 1;
            this.radButtonTrigger.Text = "Send";
            this.toolTip1.SetToolTip(this.radButtonTrigger, "The trigger uses the selected channel above.");
            this.radButtonTrigger.Click += new System.EventHandler(this.radButtonTrigger_Click);
            // 
            // timerAssets
            // 
            this.timerAssets.Interval = 300000;
            this.timerAssets.Tick += new System.EventHandler(this.timerAssets_Tick);
            // 
            // radRadioButtonAutomationCommand
            // 
            this.radRadioButtonAutomationCommand.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.radRadioButtonAutomationCommand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radRadioButtonAutomationCommand.Location = new System.Drawing.Point(16, 322);
            this.radRadioButtonAutomationCommand.Name = "radRadioButtonAutomationCommand";
            this.radRadioButtonAutomationCommand.Size = new System.Drawing.Size(156, 21);
            this.radRadioButtonAutomationCommand.TabIndex = 62;
            this.radRadioButtonAutomationCommand.TabStop = false;
            this.radRadioButtonAutomationCommand.Text = "Automation Command";
            // 
            // radRadioButtonBrandingCommand
            // 
            this.radRadioButtonBrandingCommand.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.radRadioButtonBrandingCommand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radRadioButtonBrandingCommand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radRadioButtonBrandingCommand.Location = new System.Drawing.Point(193, 322);
            this.radRadioButtonBrandingCommand.Name = "radRadioButtonBrandingCommand";
            this.radRadioButtonBrandingCommand.Size = new System.Drawing.Size(139, 21);
            this.radRadioButtonBrandingCommand.TabIndex = 63;
            this.radRadioButtonBrandingCommand.Text = "Branding Command";
            this.radRadioButtonBrandingCommand.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // timerAgentStatus
            // 
            this.timerAgentStatus.Enabled = true;
            this.timerAgentStatus.Interval = 300000;
            this.timerAgentStatus.Tick += new System.EventHandler(this.timerAgentStatus_Tick);
            // 
            // FormMain
            // 
            this.AcceptButton = this.radButtonTrigger;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 402);
            this.Controls.Add(this.radRadioButtonBrandingCommand);
            this.Controls.Add(this.radRadioButtonAutomationCommand);
            this.Controls.Add(this.radButtonTrigger);
            this.Controls.Add(this.radTextBoxTrigger);
            this.Controls.Add(this.gridChannels);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FormMain";
            this.Text = "Branding Player";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridChannels)).EndInit();
            this.trayMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonAutomationCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRadioButtonBrandingCommand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCheckForUpdates;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelIP;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readTodaysLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogsDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportABugToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem releaseNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactSelveTraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private Telerik.WinControls.UI.RadGridView gridChannels;
        private System.ComponentModel.BackgroundWorker bgWorkerDaily;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.Timer timerDaily;
        private System.Windows.Forms.Timer timerTimecode;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuBrandingPlayer;
        private System.Windows.Forms.ToolStripMenuItem mnuShutdown;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem useSystemTrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem refreshAssetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshProgramScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.ComponentModel.BackgroundWorker bgWorkerAssets;
        public System.ComponentModel.BackgroundWorker bgWorkerGetProgramSchedule;
        public System.ComponentModel.BackgroundWorker bgWorkerGetProgramScheduleNow;
        private System.Windows.Forms.ToolStripMenuItem channelPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem triggerPreferencesToolStripMenuItem;
        private Telerik.WinControls.UI.RadTextBox radTextBoxTrigger;
        private Telerik.WinControls.UI.RadButton radButtonTrigger;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem showTriggerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem assetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programScheduleToolStripMenuItem;
        private System.Windows.Forms.Timer timerAssets;
        private System.Windows.Forms.ToolStripMenuItem brandingCommandsToolStripMenuItem;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonAutomationCommand;
        private Telerik.WinControls.UI.RadRadioButton radRadioButtonBrandingCommand;
        private System.Windows.Forms.Timer timerAgentStatus;
    }
}
