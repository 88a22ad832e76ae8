/*
 * Form that shows the config and backup folders from the shared SettingsKeeper and, on OK, puts
 * the edited paths back into it.
 */
using System;
using System.Windows.Forms;

namespace EasySaver
{
  public partial class Preferences : Form
  {
    public Preferences()
    {
      InitializeComponent();
      textCfgDir.Text = SettingsKeeper.Instance().CfgDir;
      textBackupDir.Text = SettingsKeeper.Instance().BackupDir;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      SettingsKeeper.Instance().CfgDir = textCfgDir.Text;
      SettingsKeeper.Instance().BackupDir = textBackupDir.Text;
    }
  }
}
