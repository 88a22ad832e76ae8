namespace EasySaver
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStripMenuItem invertSelectionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem clearSelectionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editConfigToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip contextmenuNode;
    private System.Windows.Forms.ContextMenuStrip contextmenuRoot;
    private System.Windows.Forms.ToolStripButton toolbarAboutButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolbarConfigeditorButton;
    private System.Windows.Forms.ToolStripButton toolbarPreferencesButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolbarRescanButton;
    private System.Windows.Forms.ToolStripButton toolbarRestoreButton;
    private System.Windows.Forms.ToolStripButton toolbarSaveButton;
    private System.Windows.Forms.ToolStripMenuItem menuAbout;
    private System.Windows.Forms.ToolStripMenuItem menuHelp;
    private System.Windows.Forms.ToolStripMenuItem menuPreferences;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem menuRestore;
    private System.Windows.Forms.ToolStripMenuItem menuSave;
    private System.Windows.Forms.ToolStripMenuItem menuEdit;
    private System.Windows.Forms.ToolStripMenuItem menuExit;
    private System.Windows.Forms.ToolStripMenuItem menuFile;
    private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    private System.Windows.Forms.StatusStrip statusbar;
    private System.Windows.Forms.ToolStrip toolbar;
    private System.Windows.Forms.MenuStrip mainmenu;
    private System.Windows.Forms.ToolStripStatusLabel statusbarText;
    private System.Windows.Forms.ToolStripProgressBar statusbarProgress;
    private System.Windows.Forms.SplitContainer logSplitter;
    private System.Windows.Forms.SplitContainer splitConfigToDetails;
    private MixedTreeView.TreeViewEx configsTree;
    private System.Windows.Forms.SplitContainer splitBackupToAuthor;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Label labelEmail;
    private System.Windows.Forms.Label labelAuthor;
    private System.Windows.Forms.Label labelLink;
    private System.Windows.Forms.Label labelDescription;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label labelVersionText;
    private System.Windows.Forms.Label labelDescriptionText;
    private System.Windows.Forms.LinkLabel linkLabelWebsite;
    private System.Windows.Forms.LinkLabel linkLabelEmail;
    private System.Windows.Forms.Label labelAuthorText;
    private System.Windows.Forms.ListView logView;
    private System.Windows.Forms.ColumnHeader timeColumn;
    private System.Windows.Forms.ColumnHeader messageColumn;
    private System.Windows.Forms.CheckedListBox whatToBackupListBox;
    private System.Windows.Forms.Label labelTitleText;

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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.contextmenuNode = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.editConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextmenuRoot = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.clearSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.invertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mainmenu = new System.Windows.Forms.MenuStrip();
      this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
      this.menuRestore = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.menuPreferences = new System.Windows.Forms.ToolStripMenuItem();
      this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbar = new System.Windows.Forms.ToolStrip();
      this.toolbarSaveButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarRestoreButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarRescanButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarPreferencesButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarConfigeditorButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarAboutButton = new System.Windows.Forms.ToolStripButton();
      this.statusbar = new System.Windows.Forms.StatusStrip();
      this.statusbarText = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusbarProgress = new System.Windows.Forms.ToolStripProgressBar();
      this.logSplitter = new System.Windows.Forms.SplitContainer();
      this.splitConfigToDetails = new System.Windows.Forms.SplitContainer();
      this.configsTree = new EasySaver.MixedTreeView.TreeViewEx();
      this.splitBackupToAuthor = new System.Windows.Forms.SplitContainer();
      this.whatToBackupListBox = new System.Windows.Forms.CheckedListBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.labelTitle = new System.Windows.Forms.Label();
      this.labelEmail = new System.Windows.Forms.Label();
      this.labelAuthor = new System.Windows.Forms.Label();
      this.labelLink = new System.Windows.Forms.Label();
      this.labelDescription = new System.Windows.Forms.Label();
      this.labelVersion = new System.Windows.Forms.Label();
      this.labelTitleText = new System.Windows.Forms.Label();
      this.labelVersionText = new System.Windows.Forms.Label();
      this.labelDescriptionText = new System.Windows.Forms.Label();
      this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
      this.linkLabelEmail = new System.Windows.Forms.LinkLabel();
      this.labelAuthorText = new System.Windows.Forms.Label();
      this.logView = new System.Windows.Forms.ListView();
      this.timeColumn = new System.Windows.Forms.ColumnHeader();
      this.messageColumn = new System.Windows.Forms.ColumnHeader();
      this.contextmenuNode.SuspendLayout();
      this.contextmenuRoot.SuspendLayout();
      this.mainmenu.SuspendLayout();
      this.toolbar.SuspendLayout();
      this.statusbar.SuspendLayout();
      this.logSplitter.Panel1.SuspendLayout();
      this.logSplitter.Panel2.SuspendLayout();
      this.logSplitter.SuspendLayout();
      this.splitConfigToDetails.Panel1.SuspendLayout();
      this.splitConfigToDetails.Panel2.SuspendLayout();
      this.splitConfigToDetails.SuspendLayout();
      this.splitBackupToAuthor.Panel1.SuspendLayout();
      this.splitBackupToAuthor.Panel2.SuspendLayout();
      this.splitBackupToAuthor.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // contextmenuNode
      // 
      this.contextmenuNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editConfigToolStripMenuItem});
      this.contextmenuNode.Name = "contextmenuNode";
      this.contextmenuNode.Size = new System.Drawing.Size(171, 26);
      // 
      // editConfigToolStripMenuItem
      // 
      this.editConfigToolStripMenuItem.Name = "editConfigToolStripMenuItem";
      this.editConfigToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
      this.editConfigToolStripMenuItem.Text = "Редактировать";
      this.editConfigToolStripMenuItem.Click += new System.EventHandler(this.toolbarConfigeditorButton_Click);
      // 
      // contextmenuRoot
      // 
      this.contextmenuRoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.clearSelectionToolStripMenuItem,
            this.invertSelectionToolStripMenuItem});
      this.contextmenuRoot.Name = "contextmenu";
      this.contextmenuRoot.Size = new System.Drawing.Size(208, 70);
      // 
      // selectAllToolStripMenuItem
      // 
      this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
      this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
      this.selectAllToolStripMenuItem.Text = "Выбрать всё";
      this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
      // 
      // clearSelectionToolStripMenuItem
      // 
      this.clearSelectionToolStripMenuItem.Name = "clearSelectionToolStripMenuItem";
      this.clearSelectionToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
      this.clearSelectionToolStripMenuItem.Text = "Снять выделение";
      this.clearSelectionToolStripMenuItem.Click += new System.EventHandler(this.clearSelectionToolStripMenuItem_Click);
      // 
      // invertSelectionToolStripMenuItem
      // 
      this.invertSelectionToolStripMenuItem.Name = "invertSelectionToolStripMenuItem";
      this.invertSelectionToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
      this.invertSelectionToolStripMenuItem.Text = "Обратить выделение";
      this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
      // 
      // mainmenu
      // 
      this.mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuHelp});
      this.mainmenu.Location = new System.Drawing.Point(0, 0);
      this.mainmenu.Name = "mainmenu";
      this.mainmenu.Size = new System.Drawing.Size(602, 24);
      this.mainmenu.TabIndex = 0;
      this.mainmenu.Text = "menuStrip1";
      // 
      // menuFile
      // 
      this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExit});
      this.menuFile.Name = "menuFile";
      this.menuFile.Size = new System.Drawing.Size(49, 20);
      this.menuFile.Text = "&Файл";
      // 
      // menuExit
      // 
      this.menuExit.Image = ((System.Drawing.Image)(resources.GetObject("menuExit.Image")));
      this.menuExit.Name = "menuExit";
      this.menuExit.Size = new System.Drawing.Size(121, 22);
      this.menuExit.Text = "Выход";
      this.menuExit.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.menuExit.MouseEnter += new System.EventHandler(this.menuExit_MouseEnter);
      this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
      // 
      // menuEdit
      // 
      this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSave,
            this.menuRestore,
            this.toolStripSeparator1,
            this.menuPreferences});
      this.menuEdit.Name = "menuEdit";
      this.menuEdit.Size = new System.Drawing.Size(58, 20);
      this.menuEdit.Text = "&Правка";
      // 
      // menuSave
      // 
      this.menuSave.Image = ((System.Drawing.Image)(resources.GetObject("menuSave.Image")));
      this.menuSave.Name = "menuSave";
      this.menuSave.Size = new System.Drawing.Size(163, 22);
      this.menuSave.Text = "Сохранить";
      this.menuSave.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.menuSave.MouseEnter += new System.EventHandler(this.toolbarSaveButton_MouseEnter);
      this.menuSave.Click += new System.EventHandler(this.toolbarSaveButton_Click);
      // 
      // menuRestore
      // 
      this.menuRestore.Image = icons.restore_all;
      this.menuRestore.Name = "menuRestore";
      this.menuRestore.Size = new System.Drawing.Size(163, 22);
      this.menuRestore.Text = "Восстановить";
      this.menuRestore.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.menuRestore.MouseEnter += new System.EventHandler(this.toolbarRestoreButton_MouseEnter);
      this.menuRestore.Click += new System.EventHandler(this.toolbarRestoreButton_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
      // 
      // menuPreferences
      // 
      this.menuPreferences.Image = ((System.Drawing.Image)(resources.GetObject("menuPreferences.Image")));
      this.menuPreferences.Name = "menuPreferences";
      this.menuPreferences.Size = new System.Drawing.Size(163, 22);
      this.menuPreferences.Text = "Настройки";
      this.menuPreferences.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.menuPreferences.MouseEnter += new System.EventHandler(this.toolbarPreferencesButton_MouseEnter);
      this.menuPreferences.Click += new System.EventHandler(this.toolbarPreferencesButton_Click);
      // 
      // menuHelp
      // 
      this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbout});
      this.menuHelp.Name = "menuHelp";
      this.menuHelp.Size = new System.Drawing.Size(64, 20);
      this.menuHelp.Text = "П&омощь";
      // 
      // menuAbout
      // 
      this.menuAbout.Image = ((System.Drawing.Image)(resources.GetObject("menuAbout.Image")));
      this.menuAbout.Name = "menuAbout";
      this.menuAbout.Size = new System.Drawing.Size(161, 22);
      this.menuAbout.Text = "О программе";
      this.menuAbout.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.menuAbout.MouseEnter += new System.EventHandler(this.toolbarAboutButton_MouseEnter);
      this.menuAbout.Click += new System.EventHandler(this.toolbarAboutButton_Click);
      // 
      // toolbar
      // 
      this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarSaveButton,
            this.toolbarRestoreButton,
            this.toolbarRescanButton,
            this.toolStripSeparator2,
            this.toolbarPreferencesButton,
            this.toolbarConfigeditorButton,
            this.toolStripSeparator3,
            this.toolbarAboutButton});
      this.toolbar.Location = new System.Drawing.Point(0, 24);
      this.toolbar.Name = "toolbar";
      this.toolbar.Size = new System.Drawing.Size(602, 25);
      this.toolbar.TabIndex = 1;
      this.toolbar.Text = "toolStrip1";
      // 
      // toolbarSaveButton
      // 
      this.toolbarSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolbarSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("toolbarSaveButton.Image")));
      this.toolbarSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarSaveButton.Name = "toolbarSaveButton";
      this.toolbarSaveButton.Size = new System.Drawing.Size(23, 22);
      this.toolbarSaveButton.Text = "Сохранить";
      this.toolbarSaveButton.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.toolbarSaveButton.MouseEnter += new System.EventHandler(this.toolbarSaveButton_MouseEnter);
      this.toolbarSaveButton.Click += new System.EventHandler(this.toolbarSaveButton_Click);
      // 
      // toolbarRestoreButton
      // 
      this.toolbarRestoreButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolbarRestoreButton.Image = icons.restore_all;
      this.toolbarRestoreButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarRestoreButton.Name = "toolbarRestoreButton";
      this.toolbarRestoreButton.Size = new System.Drawing.Size(23, 22);
      this.toolbarRestoreButton.Text = "Восстановить";
      this.toolbarRestoreButton.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.toolbarRestoreButton.MouseEnter += new System.EventHandler(this.toolbarRestoreButton_MouseEnter);
      this.toolbarRestoreButton.Click += new System.EventHandler(this.toolbarRestoreButton_Click);
      // 
      // toolbarRescanButton
      // 
      this.toolbarRescanButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolbarRescanButton.Image = ((System.Drawing.Image)(resources.GetObject("toolbarRescanButton.Image")));
      this.toolbarRescanButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarRescanButton.Name = "toolbarRescanButton";
      this.toolbarRescanButton.Size = new System.Drawing.Size(23, 22);
      this.toolbarRescanButton.Text = "Перечитать";
      this.toolbarRescanButton.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.toolbarRescanButton.MouseEnter += new System.EventHandler(this.toolbarRescanButton_MouseEnter);
      this.toolbarRescanButton.Click += new System.EventHandler(this.toolbarRescanButton_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // toolbarPreferencesButton
      // 
      this.toolbarPreferencesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolbarPreferencesButton.Image = ((System.Drawing.Image)(resources.GetObject("toolbarPreferencesButton.Image")));
      this.toolbarPreferencesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarPreferencesButton.Name = "toolbarPreferencesButton";
      this.toolbarPreferencesButton.Size = new System.Drawing.Size(23, 22);
      this.toolbarPreferencesButton.Text = "Настройки";
      this.toolbarPreferencesButton.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.toolbarPreferencesButton.MouseEnter += new System.EventHandler(this.toolbarPreferencesButton_MouseEnter);
      this.toolbarPreferencesButton.Click += new System.EventHandler(this.toolbarPreferencesButton_Click);
      // 
      // toolbarConfigeditorButton
      // 
      this.toolbarConfigeditorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolbarConfigeditorButton.Image = icons.editor;
      this.toolbarConfigeditorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarConfigeditorButton.Name = "toolbarConfigeditorButton";
      this.toolbarConfigeditorButton.Size = new System.Drawing.Size(23, 22);
      this.toolbarConfigeditorButton.Text = "Редактор конфигурационных файлов";
      this.toolbarConfigeditorButton.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.toolbarConfigeditorButton.MouseEnter += new System.EventHandler(this.toolbarConfigeditorButton_MouseEnter);
      this.toolbarConfigeditorButton.Click += new System.EventHandler(this.toolbarConfigeditorButton_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // toolbarAboutButton
      // 
      this.toolbarAboutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolbarAboutButton.Image = ((System.Drawing.Image)(resources.GetObject("toolbarAboutButton.Image")));
      this.toolbarAboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarAboutButton.Name = "toolbarAboutButton";
      this.toolbarAboutButton.Size = new System.Drawing.Size(23, 22);
      this.toolbarAboutButton.Text = "О программе";
      this.toolbarAboutButton.MouseLeave += new System.EventHandler(this.clearStatusbarText);
      this.toolbarAboutButton.MouseEnter += new System.EventHandler(this.toolbarAboutButton_MouseEnter);
      this.toolbarAboutButton.Click += new System.EventHandler(this.toolbarAboutButton_Click);
      // 
      // statusbar
      // 
      this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusbarText,
            this.statusbarProgress});
      this.statusbar.Location = new System.Drawing.Point(0, 342);
      this.statusbar.Name = "statusbar";
      this.statusbar.Size = new System.Drawing.Size(602, 22);
      this.statusbar.TabIndex = 2;
      this.statusbar.Text = "statusStrip1";
      // 
      // statusbarText
      // 
      this.statusbarText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.statusbarText.Name = "statusbarText";
      this.statusbarText.Size = new System.Drawing.Size(587, 17);
      this.statusbarText.Spring = true;
      this.statusbarText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // statusbarProgress
      // 
      this.statusbarProgress.Name = "statusbarProgress";
      this.statusbarProgress.Size = new System.Drawing.Size(150, 16);
      this.statusbarProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.statusbarProgress.ToolTipText = "Progress of current operation";
      this.statusbarProgress.Visible = false;
      // 
      // logSplitter
      // 
      this.logSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.logSplitter.Location = new System.Drawing.Point(0, 49);
      this.logSplitter.Name = "logSplitter";
      this.logSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // logSplitter.Panel1
      // 
      this.logSplitter.Panel1.Controls.Add(this.splitConfigToDetails);
      this.logSplitter.Panel1MinSize = 174;
      // 
      // logSplitter.Panel2
      // 
      this.logSplitter.Panel2.Controls.Add(this.logView);
      this.logSplitter.Panel2MinSize = 5;
      this.logSplitter.Size = new System.Drawing.Size(602, 293);
      this.logSplitter.SplitterDistance = 241;
      this.logSplitter.TabIndex = 4;
      // 
      // splitConfigToDetails
      // 
      this.splitConfigToDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitConfigToDetails.Location = new System.Drawing.Point(0, 0);
      this.splitConfigToDetails.Name = "splitConfigToDetails";
      // 
      // splitConfigToDetails.Panel1
      // 
      this.splitConfigToDetails.Panel1.Controls.Add(this.configsTree);
      this.splitConfigToDetails.Panel1MinSize = 100;
      // 
      // splitConfigToDetails.Panel2
      // 
      this.splitConfigToDetails.Panel2.Controls.Add(this.splitBackupToAuthor);
      this.splitConfigToDetails.Size = new System.Drawing.Size(602, 241);
      this.splitConfigToDetails.SplitterDistance = 203;
      this.splitConfigToDetails.TabIndex = 4;
      // 
      // configsTree
      // 
      this.configsTree.CheckBoxes = true;
      this.configsTree.Dock = System.Windows.Forms.DockStyle.Fill;
      this.configsTree.Location = new System.Drawing.Point(0, 0);
      this.configsTree.Name = "configsTree";
      this.configsTree.ShowNodeToolTips = true;
      this.configsTree.Size = new System.Drawing.Size(203, 241);
      this.configsTree.TabIndex = 1;
      this.configsTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.configsTree_AfterCheck);
      this.configsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.configsTree_AfterSelect);
      this.configsTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.configsTree_NodeMouseClick);
      // 
      // splitBackupToAuthor
      // 
      this.splitBackupToAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitBackupToAuthor.Location = new System.Drawing.Point(0, 0);
      this.splitBackupToAuthor.Name = "splitBackupToAuthor";
      this.splitBackupToAuthor.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitBackupToAuthor.Panel1
      // 
      this.splitBackupToAuthor.Panel1.Controls.Add(this.whatToBackupListBox);
      this.splitBackupToAuthor.Panel1MinSize = 30;
      // 
      // splitBackupToAuthor.Panel2
      // 
      this.splitBackupToAuthor.Panel2.Controls.Add(this.tableLayoutPanel1);
      this.splitBackupToAuthor.Panel2MinSize = 50;
      this.splitBackupToAuthor.Size = new System.Drawing.Size(395, 241);
      this.splitBackupToAuthor.SplitterDistance = 98;
      this.splitBackupToAuthor.TabIndex = 0;
      // 
      // whatToBackupListBox
      // 
      this.whatToBackupListBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.whatToBackupListBox.FormattingEnabled = true;
      this.whatToBackupListBox.HorizontalScrollbar = true;
      this.whatToBackupListBox.Location = new System.Drawing.Point(0, 0);
      this.whatToBackupListBox.Name = "whatToBackupListBox";
      this.whatToBackupListBox.Size = new System.Drawing.Size(395, 94);
      this.whatToBackupListBox.TabIndex = 4;
      this.whatToBackupListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.whatToBackupListBox_ItemCheck);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelEmail, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.labelAuthor, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.labelLink, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.labelVersion, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.labelTitleText, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelVersionText, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.labelDescriptionText, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.linkLabelWebsite, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.linkLabelEmail, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.labelAuthorText, 1, 4);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 6;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(395, 139);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // labelTitle
      // 
      this.labelTitle.AutoSize = true;
      this.labelTitle.Location = new System.Drawing.Point(3, 0);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Padding = new System.Windows.Forms.Padding(2);
      this.labelTitle.Size = new System.Drawing.Size(70, 17);
      this.labelTitle.TabIndex = 0;
      this.labelTitle.Text = "Программа";
      // 
      // labelEmail
      // 
      this.labelEmail.AutoSize = true;
      this.labelEmail.Location = new System.Drawing.Point(3, 85);
      this.labelEmail.Name = "labelEmail";
      this.labelEmail.Padding = new System.Windows.Forms.Padding(2);
      this.labelEmail.Size = new System.Drawing.Size(39, 17);
      this.labelEmail.TabIndex = 4;
      this.labelEmail.Text = "E-mail";
      // 
      // labelAuthor
      // 
      this.labelAuthor.AutoSize = true;
      this.labelAuthor.Location = new System.Drawing.Point(3, 68);
      this.labelAuthor.Name = "labelAuthor";
      this.labelAuthor.Padding = new System.Windows.Forms.Padding(2);
      this.labelAuthor.Size = new System.Drawing.Size(87, 17);
      this.labelAuthor.TabIndex = 3;
      this.labelAuthor.Text = "Автор конфига";
      // 
      // labelLink
      // 
      this.labelLink.AutoSize = true;
      this.labelLink.Location = new System.Drawing.Point(3, 51);
      this.labelLink.Name = "labelLink";
      this.labelLink.Padding = new System.Windows.Forms.Padding(2);
      this.labelLink.Size = new System.Drawing.Size(35, 17);
      this.labelLink.TabIndex = 2;
      this.labelLink.Text = "Сайт";
      // 
      // labelDescription
      // 
      this.labelDescription.AutoSize = true;
      this.labelDescription.Location = new System.Drawing.Point(3, 34);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Padding = new System.Windows.Forms.Padding(2);
      this.labelDescription.Size = new System.Drawing.Size(61, 17);
      this.labelDescription.TabIndex = 1;
      this.labelDescription.Text = "Описание";
      // 
      // labelVersion
      // 
      this.labelVersion.AutoSize = true;
      this.labelVersion.Location = new System.Drawing.Point(3, 17);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.Padding = new System.Windows.Forms.Padding(2);
      this.labelVersion.Size = new System.Drawing.Size(48, 17);
      this.labelVersion.TabIndex = 5;
      this.labelVersion.Text = "Версия";
      // 
      // labelTitleText
      // 
      this.labelTitleText.AutoSize = true;
      this.labelTitleText.Location = new System.Drawing.Point(96, 0);
      this.labelTitleText.Name = "labelTitleText";
      this.labelTitleText.Padding = new System.Windows.Forms.Padding(2);
      this.labelTitleText.Size = new System.Drawing.Size(123, 17);
      this.labelTitleText.TabIndex = 6;
      this.labelTitleText.Text = "Название программы";
      // 
      // labelVersionText
      // 
      this.labelVersionText.AutoSize = true;
      this.labelVersionText.Location = new System.Drawing.Point(96, 17);
      this.labelVersionText.Name = "labelVersionText";
      this.labelVersionText.Padding = new System.Windows.Forms.Padding(2);
      this.labelVersionText.Size = new System.Drawing.Size(45, 17);
      this.labelVersionText.TabIndex = 7;
      this.labelVersionText.Text = "Любая";
      // 
      // labelDescriptionText
      // 
      this.labelDescriptionText.Location = new System.Drawing.Point(96, 34);
      this.labelDescriptionText.Name = "labelDescriptionText";
      this.labelDescriptionText.Padding = new System.Windows.Forms.Padding(2);
      this.labelDescriptionText.Size = new System.Drawing.Size(317, 17);
      this.labelDescriptionText.TabIndex = 8;
      this.labelDescriptionText.Text = "Очень крутая программа!! Конфиг сохраняет все настройки из реестра, из файловой си" +
          "стемы, даже из интернета!!";
      this.labelDescriptionText.TextChanged += new System.EventHandler(this.LabelDescriptionTextResize);
      // 
      // linkLabelWebsite
      // 
      this.linkLabelWebsite.AutoSize = true;
      this.linkLabelWebsite.Location = new System.Drawing.Point(96, 51);
      this.linkLabelWebsite.Name = "linkLabelWebsite";
      this.linkLabelWebsite.Padding = new System.Windows.Forms.Padding(2);
      this.linkLabelWebsite.Size = new System.Drawing.Size(103, 17);
      this.linkLabelWebsite.TabIndex = 9;
      this.linkLabelWebsite.TabStop = true;
      this.linkLabelWebsite.Text = "www.microsoft.com";
      this.linkLabelWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWebsite_LinkClicked);
      // 
      // linkLabelEmail
      // 
      this.linkLabelEmail.AutoSize = true;
      this.linkLabelEmail.Location = new System.Drawing.Point(96, 85);
      this.linkLabelEmail.Name = "linkLabelEmail";
      this.linkLabelEmail.Padding = new System.Windows.Forms.Padding(2);
      this.linkLabelEmail.Size = new System.Drawing.Size(79, 17);
      this.linkLabelEmail.TabIndex = 10;
      this.linkLabelEmail.TabStop = true;
      this.linkLabelEmail.Text = "test@test.com";
      this.linkLabelEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEmail_LinkClicked);
      // 
      // labelAuthorText
      // 
      this.labelAuthorText.AutoSize = true;
      this.labelAuthorText.Location = new System.Drawing.Point(96, 68);
      this.labelAuthorText.Name = "labelAuthorText";
      this.labelAuthorText.Padding = new System.Windows.Forms.Padding(2);
      this.labelAuthorText.Size = new System.Drawing.Size(19, 17);
      this.labelAuthorText.TabIndex = 11;
      this.labelAuthorText.Text = "Я";
      // 
      // logView
      // 
      this.logView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.timeColumn,
            this.messageColumn});
      this.logView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.logView.FullRowSelect = true;
      this.logView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.logView.Location = new System.Drawing.Point(0, 0);
      this.logView.MultiSelect = false;
      this.logView.Name = "logView";
      this.logView.ShowItemToolTips = true;
      this.logView.Size = new System.Drawing.Size(602, 48);
      this.logView.TabIndex = 0;
      this.logView.UseCompatibleStateImageBehavior = false;
      this.logView.View = System.Windows.Forms.View.Details;
      this.logView.SizeChanged += new System.EventHandler(this.logView_SizeChanged);
      // 
      // timeColumn
      // 
      this.timeColumn.Text = "Время";
      // 
      // messageColumn
      // 
      this.messageColumn.Text = "Сообщение";
      this.messageColumn.Width = 534;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(602, 364);
      this.Controls.Add(this.logSplitter);
      this.Controls.Add(this.statusbar);
      this.Controls.Add(this.toolbar);
      this.Controls.Add(this.mainmenu);
      this.MainMenuStrip = this.mainmenu;
      this.Name = "MainForm";
      this.Text = "EasySaver";
      this.contextmenuNode.ResumeLayout(false);
      this.contextmenuRoot.ResumeLayout(false);
      this.mainmenu.ResumeLayout(false);
      this.mainmenu.PerformLayout();
      this.toolbar.ResumeLayout(false);
      this.toolbar.PerformLayout();
      this.statusbar.ResumeLayout(false);
      this.statusbar.PerformLayout();
      this.logSplitter.Panel1.ResumeLayout(false);
      this.logSplitter.Panel2.ResumeLayout(false);
      this.logSplitter.ResumeLayout(false);
      this.splitConfigToDetails.Panel1.ResumeLayout(false);
      this.splitConfigToDetails.Panel2.ResumeLayout(false);
      this.splitConfigToDetails.ResumeLayout(false);
      this.splitBackupToAuthor.Panel1.ResumeLayout(false);
      this.splitBackupToAuthor.Panel2.ResumeLayout(false);
      this.splitBackupToAuthor.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
