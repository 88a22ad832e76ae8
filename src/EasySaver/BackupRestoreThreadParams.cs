using System.Windows.Forms;

namespace EasySaver
{
    /// <summary>
    /// Параметры потока сохранения/восстановления
    /// </summary>
    class BackupRestoreThreadParams
    {
        public TreeView tree;
        public bool backup;
    }
}
