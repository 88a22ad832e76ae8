namespace EasySaver
{
  partial class Preferences
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label labelCfgDir;
    private System.Windows.Forms.TextBox textCfgDir;
    private System.Windows.Forms.Label labelBackupDir;
    private System.Windows.Forms.TextBox textBackupDir;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;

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
      this.labelCfgDir = new System.Windows.Forms.Label();
      this.textCfgDir = new System.Windows.Forms.TextBox();
      this.labelBackupDir = new System.Windows.Forms.Label();
      this.textBackupDir = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelCfgDir
      // 
      this.labelCfgDir.AutoSize = true;
      this.labelCfgDir.Location = new System.Drawing.Point(12, 9);
      this.labelCfgDir.Name = "labelCfgDir";
      this.labelCfgDir.Size = new System.Drawing.Size(170, 13);
      this.labelCfgDir.TabIndex = 0;
      this.labelCfgDir.Text = "Папка с конфигурационными файлами";
      // 
      // textCfgDir
      // 
      this.textCfgDir.Location = new System.Drawing.Point(15, 25);
      this.textCfgDir.Name = "textCfgDir";
      this.textCfgDir.Size = new System.Drawing.Size(400, 20);
      this.textCfgDir.TabIndex = 1;
      // 
      // labelBackupDir
      // 
      this.labelBackupDir.AutoSize = true;
      this.labelBackupDir.Location = new System.Drawing.Point(12, 55);
      this.labelBackupDir.Name = "labelBackupDir";
      this.labelBackupDir.Size = new System.Drawing.Size(170, 13);
      this.labelBackupDir.TabIndex = 2;
      this.labelBackupDir.Text = "Папка для сохранённых настроек";
      // 
      // textBackupDir
      // 
      this.textBackupDir.Location = new System.Drawing.Point(15, 71);
      this.textBackupDir.Name = "textBackupDir";
      this.textBackupDir.Size = new System.Drawing.Size(400, 20);
      this.textBackupDir.TabIndex = 3;
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(259, 104);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 4;
      this.buttonOK.Text = "OK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(340, 104);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 5;
      this.buttonCancel.Text = "Отмена";
      // 
      // Preferences
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(427, 139);
      this.Controls.Add(this.labelCfgDir);
      this.Controls.Add(this.textCfgDir);
      this.Controls.Add(this.labelBackupDir);
      this.Controls.Add(this.textBackupDir);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Preferences";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Настройки";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
