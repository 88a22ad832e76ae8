/*
 * Lists backup configurations in a checkable tree, shows the selected entry's details and items,
 * and runs backup or restore for the checked entries. Rescanning and backup/restore each run on a
 * BackgroundWorker. Before starting, LongOperationBegin disables the form's top-level controls.
 * Worker progress goes to the status-bar bar, and the completion handler re-enables the controls.
 * The rescan worker stores its result in _allConfigs, which the completion handler reads on the UI
 * thread to rebuild the tree. RescanConfigs calls configsTree.BeginUpdate, and its completion
 * handler makes the matching EndUpdate call.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using LogSystem;
using System.ComponentModel;

namespace EasySaver
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Assigned by the rescan worker and read in _rescan_operation_completed, which runs after that
    /// worker has finished.
    /// </summary>
    ConfigKeeper _allConfigs = null;

    #region auxiliary constant and functions
    void ExtraInitialization()
    {
      _allConfigs = null;
      splitConfigToDetails.Panel2MinSize = 205;

      // The listener is added before RescanConfigs so the rescan's own log messages already appear
      // in logView.
      Log.AddListener(new GUILogger(logView));

      RescanConfigs();
    }

    void AdjustDescriptionTextSize()
    {
      // The proposal width is the table width minus the label column, e.g. 395 - 96 = 299, with
      // row 2's current height. GetPreferredSize returns the size the text needs within that
      // bound. Called whenever the description text changes.
      Size size = new Size(tableLayoutPanel1.Width - tableLayoutPanel1.GetColumnWidths()[0], 
                           tableLayoutPanel1.GetRowHeights()[2]);
      Size textSize = labelDescriptionText.GetPreferredSize(size);
      labelDescriptionText.Height = textSize.Height;
      labelDescriptionText.Width = textSize.Width;
    }

    void AdjustLogColumnSize()
    {
      // The message column gets the remaining width: list width minus the time column minus 21.
      // For example, 602 - 60 - 21 = 521.
      logView.Columns[1].Width = logView.Width - logView.Columns[0].Width - 5 - 16;
    }


    #region Node Selection handling functions

    void ProcessSelectedNode(TreeNode treeNode)
    {
      // Group nodes have a null Tag, so selecting one clears both detail panes, and its level of 0
      // disables the editor button.
      Backuper bck = (Backuper)treeNode.Tag;

      DisplayConfigInfo(bck);
      DisplayBackupingItems(bck);

      toolbarConfigeditorButton.Enabled = treeNode.Level > 0;
    }

    void DisplayBackupingItems(Backuper b)
    {
      whatToBackupListBox.BeginUpdate();
      whatToBackupListBox.Items.Clear();
      if (b != null)
      {
        // File items come first, then registry items. Each item is checked, and
        // whatToBackupListBox_ItemCheck keeps them checked, so the list only displays what will be
        // saved.
        whatToBackupListBox.Items.AddRange(b.GetFileList());
        whatToBackupListBox.Items.AddRange(b.GetRegistryList());
        // make all items checked
        for (int i = 0; i < whatToBackupListBox.Items.Count; ++i)
          whatToBackupListBox.SetItemChecked(i, true);
      }
      whatToBackupListBox.EndUpdate();
    }

    void DisplayConfigInfo(Backuper b)
    {
      // set details in general group
      if (b != null)
      {
        labelAuthorText.Text = b.Author;
        labelDescriptionText.Text = b.Description;
        labelTitleText.Text = b.Program;
        labelVersionText.Text = b.VersionRange;
        // The "mailto:" prefix makes ParseLink show "user@host". An empty Email gives "mailto:",
        // which parses to "", and the label is then hidden.
        ChangeLinkControl(linkLabelEmail, "mailto:" + b.Email);
        ChangeLinkControl(linkLabelWebsite, b.Site);
      }
      else
      {
        linkLabelEmail.Text = String.Empty;
        labelAuthorText.Text = 
        labelTitleText.Text =
        labelVersionText.Text = String.Empty;
        linkLabelWebsite.Text =
        labelDescriptionText.Text = String.Empty;
      }
      // Hiding a label whose text is empty also covers the null branch, which blanks both links.
      linkLabelEmail.Visible = linkLabelEmail.Text != String.Empty;
      linkLabelWebsite.Visible = linkLabelWebsite.Text != String.Empty;
    }

    void ChangeLinkControl(LinkLabel linklabel, string website)
    {
      // The label shows ParseLink's short form, while the single Link spanning the whole text
      // keeps the full original string in Name for OpenLink.
      linklabel.Text = ParseLink(website);
      linklabel.Links.Clear();
      LinkLabel.Link link = new LinkLabel.Link(0, linklabel.Text.Length);
      link.Name = website;
      linklabel.Links.Add(link);
    }

    string ParseLink(string link)
    {
      try
      {
        UriBuilder uriBuilder = new UriBuilder(link);
        if (uriBuilder.Uri.Scheme == Uri.UriSchemeMailto)
        {
          if (uriBuilder.UserName.Length == 0 || uriBuilder.Host.Length == 0)
            return "";
          return uriBuilder.UserName + "@" + uriBuilder.Host;
        }
        else if (uriBuilder.Uri.Scheme == Uri.UriSchemeHttp ||
                 uriBuilder.Uri.Scheme == Uri.UriSchemeHttps)
        {
          if (uriBuilder.Host.Length == 0)
            return "";
          // HTTP URI mustn't have username/password
          return uriBuilder.Scheme + "://" + uriBuilder.Host;
        }
      }
      catch (UriFormatException) { }
      return link;
    }

    #endregion

    void ProcessNodeCheck(TreeNode treeNode, bool isChecked)
    {
      // Only a group propagates its state. Each child assignment raises AfterCheck for the child,
      // which ends here because its level is above 0. Unchecking a child never changes its group.
      if (treeNode.Level == 0) // root node
        // check/uncheck all children nodes
        foreach(TreeNode childNode in treeNode.Nodes)
        {
          childNode.Checked = isChecked;
        }
    }


    #region Backup/restore operation

    private static void _backup_restore_thread(object sender, DoWorkEventArgs e)
    {
      BackupRestoreThreadParams param = (BackupRestoreThreadParams)e.Argument;

      // The total counts every child, checked or not, and progress advances for every child, so
      // the last report is always 100. For example, groups with 3 and 1 entries give total 4 and
      // reports of 25, 50, 75 and 100.
      int total = 0;
      int position = 0;
      foreach (TreeNode rootNode in param.tree.Nodes)
        total += rootNode.Nodes.Count;

      Log.info(String.Format("Старт {0} настроек", 
               param.backup ? "сохранения" : "восстановления"));
      foreach (TreeNode rootNode in param.tree.Nodes)
      {
        foreach (TreeNode node in rootNode.Nodes)
        {
          if (node.Checked)
          {
            Backuper bck = (Backuper)node.Tag;
            // An exception from one entry is logged, and the loop moves on to the next entry. In
            // restore mode, entries whose CanRestore is false are skipped without a log line.
            if (bck != null)
              try
              {
                if (param.backup)
                {
                  Log.info(String.Format("Сохранение настроек '{0}'", bck.Program));
                  bck.Backup();
                }
                else if (bck.CanRestore())
                {
                  Log.info(String.Format("Восстановление настроек '{0}'", bck.Program));
                  bck.Restore();
                }
              }
              catch (Exception)
              {
                Log.error(String.Format("Ошибка при {0} настроек '{1}'", 
                                        param.backup ? "сохранении" : "восстановлении", 
                                        bck.Program));
              }
          }
          ((BackgroundWorker)sender).ReportProgress(++position * 100 / total);
        }
      }
      Log.info(String.Format("{0} настроек завершено", 
               param.backup ? "Сохранение" : "Восстановление"));
    }

    private void _long_operation_completed(object sender, RunWorkerCompletedEventArgs e)
    {
      // This completion tail is shared by both operations: it hides the progress bar and
      // re-enables the controls.
      StopProgress();
      LongOperationEnd();
    }

    private void _long_operation_progress(object sender, ProgressChangedEventArgs e)
    {
      ShowProgress(e.ProgressPercentage);
    }

    private void _rescan_operation_completed(object sender, RunWorkerCompletedEventArgs e)
    {
      // Image 0 is the folder icon used by every group. Config icons are appended after it by
      // AddNewNode, and the previous list is disposed.
      if (configsTree.ImageList != null)
        configsTree.ImageList.Dispose();
      ImageList imglist = new ImageList();
      imglist.Images.Add(icons.folder);
      foreach (ConfigFolder cf in _allConfigs.GetConfigGroups())
      {
        TreeNode group = AddNewGroup(cf.Name);
        foreach (Backuper b in cf.GetConfigs())
          AddNewNode(group, b, imglist);
      }
      ChangeConfigTreeColors();
      configsTree.ImageList = imglist;
      configsTree.ExpandAll();
      // Ends the BeginUpdate started in RescanConfigs.
      configsTree.EndUpdate();

      DisplayConfigInfo(null);
      DisplayBackupingItems(null);

      toolbarConfigeditorButton.Enabled = false;
      // Save and restore stay disabled when no group was found.
      toolbarSaveButton.Enabled = toolbarRestoreButton.Enabled = configsTree.Nodes.Count > 0;
      menuSave.Enabled = menuRestore.Enabled = configsTree.Nodes.Count > 0;
      _long_operation_completed(sender, e);
    }

    private void _backup_restore_operation_completed(object sender, RunWorkerCompletedEventArgs e)
    {
      // Colours are refreshed because a backup can change which entries CanRestore reports as
      // restorable.
      ChangeConfigTreeColors();
      _long_operation_completed(sender, e);
    }

    void BackupOrRestore(bool backup)
    {
      // Controls are disabled before the worker starts, and _long_operation_completed re-enables
      // them when it finishes.
      LongOperationBegin();
      using (BackgroundWorker worker = new BackgroundWorker())
      {
        worker.DoWork += _backup_restore_thread;
        worker.RunWorkerCompleted += _backup_restore_operation_completed;
        worker.ProgressChanged += _long_operation_progress;
        worker.WorkerReportsProgress = true;
        BackupRestoreThreadParams param = new BackupRestoreThreadParams();
        param.tree = this.configsTree;
        param.backup = backup;
        worker.RunWorkerAsync(param);
      }
    }

    #endregion

    #region Rescan operation

    private static void _rescan_configs_thread(object sender, DoWorkEventArgs e)
    {
      Log.info("Перезачитываю конфиги");
      MainForm frm = (MainForm)e.Argument;
      // The method is static, so the form arrives as the worker argument and the result is stored
      // in its field. The worker itself is passed to ConfigKeeper.
      frm._allConfigs = new ConfigKeeper((BackgroundWorker)sender);
      Log.info("Перезачитывание конфигов завершено");
    }

    void RescanConfigs()
    {
      LongOperationBegin();

      // first - clear all nodes
      configsTree.BeginUpdate();
      // The tree stays frozen and empty until _rescan_operation_completed fills it.
      configsTree.Nodes.Clear();

      // then - do everything else in separate thread
      using (BackgroundWorker worker = new BackgroundWorker())
      {
        worker.DoWork += _rescan_configs_thread;
        worker.RunWorkerCompleted += _rescan_operation_completed;
        worker.ProgressChanged += _long_operation_progress;
        worker.WorkerReportsProgress = true;
        worker.RunWorkerAsync(this);
      }
    }

    #endregion

    #endregion

    TreeNode AddNewGroup(string name)
    {
      TreeNode node = configsTree.Nodes.Add(name);
      node.Checked = true;
      node.ContextMenuStrip = contextmenuRoot;
      // Index 0 is the folder image added first in _rescan_operation_completed.
      node.ImageIndex = node.SelectedImageIndex = 0;
      return node;
    }

    void AddNewNode(TreeNode group, Backuper data, ImageList imglist)
    {
      TreeNode node = group.Nodes.Add(data.Program);
      node.Checked = true;
      node.ToolTipText = data.Description;
      node.ContextMenuStrip = contextmenuNode;
      node.Tag = data;
      // The index is taken before Add, so it points at the icon about to be appended. With only
      // the folder present (count 1), the first config gets index 1.
      node.ImageIndex = node.SelectedImageIndex = imglist.Images.Count;
      imglist.Images.Add(data.Icon);
    }

    void ChangeConfigTreeColors()
    {
      configsTree.BeginUpdate();
      foreach (TreeNode node in configsTree.Nodes)
      {
        foreach (TreeNode child in node.Nodes)
        {
          Backuper b = (Backuper)child.Tag;
          // Entries that cannot be restored are greyed. Color.Empty returns the node to the tree's
          // default colour.
          if (b != null)
            child.ForeColor = b.CanRestore() ? Color.Empty : Color.FromKnownColor(KnownColor.GrayText);
          else
            child.ForeColor = Color.Empty;
        }
      }
      configsTree.EndUpdate();
    }

    static void NotImplementedYet() // just show warning
    {
      MessageBox.Show("Пока не реализовано", "Предупреждение", 
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    private static void EditConfig(string cfg)
    {
      SystemRun(cfg);
    }

    private void SetStatusbarText(string newText)
    {
      statusbarText.Text = newText;
    }

    #region Long operations handling
    private void LongOperationBegin()
    {
      Cursor.Current = Cursors.WaitCursor;
      // Only top-level controls are disabled (menu, toolbar, status bar and splitter); their
      // children are disabled along with them.
      foreach (Control ctrl in Controls)
        ctrl.Enabled = false;
    }

    private void LongOperationEnd()
    {
      foreach (Control ctrl in Controls)
        ctrl.Enabled = true;
      Cursor.Current = Cursors.Default;
    }
    #endregion

    #region Statusbar Progressbar functions

    public void ShowProgress(int percent)
    {
      statusbarProgress.Visible = true;
      // Values come from the workers' percentages, which stay within 0 to 100.
      statusbarProgress.Value = percent;
    }

    public void StopProgress()
    {
      statusbarProgress.Visible = false;
    }

    #endregion

    private static void OpenLink(LinkLabel.Link link)
    {
      Uri uri;
      try
      {
        // Name holds the unshortened string set by ChangeLinkControl. A string UriBuilder cannot
        // parse does nothing.
        uri = new UriBuilder(link.Name).Uri;
      }
      catch (Exception)
      {
        return;
      }
      // Only http, https and mailto addresses are passed to the shell.
      if (uri.Scheme == Uri.UriSchemeHttp ||
          uri.Scheme == Uri.UriSchemeHttps ||
          uri.Scheme == Uri.UriSchemeMailto)
        SystemRun(uri.AbsoluteUri);
    }
    private static void SystemRun(string file)
    {
      try
      {
        // Process.Start hands the string to the shell. Any exception is discarded, so a failed
        // launch has no visible effect.
        Process.Start(file);
      }
      catch (Exception)
      { }
    }

    private void ShowPreferences()
    {
      using (Preferences p = new Preferences())
      {
        DialogResult ret = p.ShowDialog(this);
        // Settings are saved, and the tree's restore colours recomputed, only when the dialog
        // returns OK.
        if (ret == DialogResult.OK)
        {
          SettingsKeeper.Instance().Save();
          ChangeConfigTreeColors();
        }
      }
    }

    public MainForm()
    {
      InitializeComponent();
      ExtraInitialization();
    }

    private void LabelDescriptionTextResize(object sender, EventArgs e)
    {
      AdjustDescriptionTextSize();
    }

    private void toolbarRescanButton_Click(object sender, EventArgs e)
    {
      RescanConfigs();
    }

    private void configsTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      ProcessSelectedNode(e.Node); // now configure all details
    }

    private void configsTree_AfterCheck(object sender, TreeViewEventArgs e)
    {
      ProcessNodeCheck(e.Node, e.Node.Checked);
    }

    private void toolbarSaveButton_Click(object sender, EventArgs e)
    {
      BackupOrRestore(true);
    }

    private void toolbarRestoreButton_Click(object sender, EventArgs e)
    {
      BackupOrRestore(false);
    }

    private void toolbarPreferencesButton_Click(object sender, EventArgs e)
    {
      ShowPreferences();
    }

    private void toolbarConfigeditorButton_Click(object sender, EventArgs e)
    {
      // Assumes the selected node carries a Backuper. The toolbar button is enabled only for child
      // nodes, and the context item is attached only to child nodes.
      EditConfig(((Backuper)configsTree.SelectedNode.Tag).Name);
    }

    private void toolbarAboutButton_Click(object sender, EventArgs e)
    {
      using (EasySaver.Properties.AboutBox form = new EasySaver.Properties.AboutBox())
      {
        form.ShowDialog();
      }
    }

    private void menuExit_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Reached from the group context menu; configsTree_NodeMouseClick has already made the
      // right-clicked group the selected node. Each child flips independently, and the group's own
      // check stays unchanged.
      TreeNode node = configsTree.SelectedNode;

      foreach (TreeNode child in node.Nodes)
        child.Checked = !child.Checked;
    }

    private void clearSelectionToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TreeNode node = configsTree.SelectedNode;

      node.Checked = false;
      // The direct call clears the children whether or not setting Checked raised AfterCheck.
      ProcessNodeCheck(node, false);
    }

    private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      TreeNode node = configsTree.SelectedNode;

      node.Checked = true;
      ProcessNodeCheck(node, true);
    }

    private void configsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
      // Right-clicking does not move the selection by itself. The context-menu handlers read
      // SelectedNode, so it must be the clicked node.
      e.Node.TreeView.SelectedNode = e.Node; // Shortest way to select node under mouse
    }

    private void clearStatusbarText(object sender, EventArgs e)
    {
      SetStatusbarText("");
    }

    private void toolbarSaveButton_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Сохранить настройки отмеченных программ");
    }

    private void toolbarRestoreButton_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Загрузить настройки отмеченных программ");
    }

    private void toolbarRescanButton_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Перечитать содержимое папки с конфигурационными файлами");
    }

    private void toolbarPreferencesButton_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Диалог настроек программы");
    }

    private void toolbarConfigeditorButton_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Открыть выбранный конфигурационный файл в Редакторе");
    }

    private void toolbarAboutButton_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Информация о программе");
    }

    private void menuExit_MouseEnter(object sender, EventArgs e)
    {
      SetStatusbarText("Завершает работу программы");
    }

    private void whatToBackupListBox_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // Every change, from the user or from code, is turned back into Checked.
      e.NewValue = CheckState.Checked; // disable UI checks
    }

    private void linkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      OpenLink(e.Link);
    }

    private void linkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      OpenLink(e.Link);
    }

    private void logView_SizeChanged(object sender, EventArgs e)
    {
      // Refits the message column each time the list is resized.
      AdjustLogColumnSize();
    }
  }
}
