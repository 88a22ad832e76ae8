/*
 * Drives a real MainForm: Start shows it and waits until the first control is enabled again,
 * private controls are reached by field name through reflection, and modal dialogs are answered by
 * a timer armed before the click that opens them. WaitFor pumps the message loop with DoEvents, so
 * anything posted to the UI thread can run while the test waits. Needs a display; Dispose closes
 * the form before the base cleanup runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EasySaver.Properties;
using Xunit;

namespace EasySaver.Tests
{
    /// <summary>
    /// Работа главного окна (нужен экран: xvfb-run)
    /// </summary>
    public class MainFormTests : ProgramFolders
    {
        private MainForm _form;

        /// <summary>
        /// Reads a private instance field of the form by name; a misspelled name makes GetField
        /// return null and the cast throw.
        /// </summary>
        private T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        private static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls for at most 20 seconds, pumping messages every 10 ms; past the deadline the
            // test fails instead of hanging.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "не дождались");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // пока идёт перечитывание/сохранение, окно недоступно
        private void WaitIdle()
        {
            WaitFor(() => _form.Controls[0].Enabled);
            Application.DoEvents();
        }

        private void Start()
        {
            // Test threads carry no WinForms context; setting one before the form is built gives
            // code that captures SynchronizationContext.Current a context that DoEvents in WaitFor
            // can drain.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _form = new MainForm();
            _form.Show();
            WaitIdle();
        }

        private TreeNode Node(string text)
        {
            // Searches group nodes and their direct children; Single throws if no node or more
            // than one has the text, so program and group titles in a test must be unique.
            return Get<TreeView>("configsTree").Nodes.Cast<TreeNode>()
                .SelectMany(g => new[] { g }.Concat(g.Nodes.Cast<TreeNode>())).Single(n => n.Text == text);
        }

        private ToolStripItem MenuItem(string menu, string item)
        {
            return ((ToolStripMenuItem)Get<MenuStrip>("mainmenu").Items[menu]).DropDownItems[item];
        }

        private string[] LogMessages()
        {
            // The second column of the log holds the message text.
            return Get<ListView>("logView").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        // нажимает кнопку в диалоге, когда тот откроется
        private static void OnDialog<T>(Action<T> act) where T : Form
        {
            // ShowDialog blocks the test thread, so a timer is started first; its ticks run inside
            // the dialog's modal loop, and it disposes itself before acting so the action runs
            // only once.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        private string FullConfig()
        {
            // Config with every header field, a version range, one recursive folder and one
            // registry value, placed in the Редакторы group folder.
            string file = Path.Combine(Folder("Configs", "Редакторы"), "full.xml");
            File.WriteAllText(file, "<config><header><title>Блокнот</title><description>Редактор</description>" +
                "<link>http://example.org/notepad</link><author><name>Иван</name><email>ivan@example.org</email></author>" +
                "</header><software><version min=\"*\" max=\"2.0\" />" + Unique(AppDir, "app.exe") + "</software>" +
                "<backup><filesystem><folder path=\"%Application%\" recursive=\"yes\" /></filesystem>" +
                "<registry><key path=\"HKEY_CURRENT_USER\\Software\\Notepad\"><subkey>Font</subkey></key></registry>" +
                "</backup></config>");
            return file;
        }

        /// <summary>
        /// Disposes the form before the base class cleans up.
        /// </summary>
        public override void Dispose()
        {
            if (_form != null)
                _form.Dispose();
            base.Dispose();
        }

        [Fact]
        public void Start_ShowsInstalledProgramsByGroupAndLogsBrokenConfigs()
        {
            Config("Редакторы", "Блокнот", Unique(AppDir, "app.exe"));
            // The unique path does not exist, so this program must not appear in the tree.
            Config("Редакторы", "Нет такой", Unique(Path.Combine(Root, "none"), "none.exe"));
            // Unknown unique type: the config is logged as broken and left out.
            string broken = Config("Игры", "Сломанный", "<unique type=\"cloud\"><path>x</path></unique>");
            Config("Игры", "Игра", Unique(AppDir));

            Start();

            TreeView tree = Get<TreeView>("configsTree");
            Assert.Equal(new[] { "Игры", "Редакторы" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Equal(new[] { "Блокнот" }, Node("Редакторы").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Игра" }, Node("Игры").Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The tree's image list holds exactly three images after loading.
            Assert.Equal(3, tree.ImageList.Images.Count);
            Assert.Contains(string.Format("Ошибка в конфиге '{0}'", broken), LogMessages());
            Assert.Contains("Добавлен конфиг 'Блокнот'", LogMessages());
            // The completion message comes after every per-config message.
            Assert.Equal("Перезачитывание конфигов завершено", LogMessages().Last());
            // The progress bar is hidden again once scanning ends.
            Assert.False(Get<ToolStripProgressBar>("statusbarProgress").Visible);
        }

        [Fact]
        public void Rescan_ReadsConfigFolderAgain()
        {
            Config("Редакторы", "Блокнот", Unique(AppDir, "app.exe"));
            Start();
            // Added after the first scan, so it appears only after the rescan.
            Config("Редакторы", "Второй", Unique(AppDir));

            Get<ToolStrip>("toolbar").Items["toolbarRescanButton"].PerformClick();
            WaitIdle();

            Assert.Equal(2, Node("Редакторы").Nodes.Count);
            // One completion message from the start and one from the rescan.
            Assert.Equal(2, LogMessages().Count(m => m == "Перезачитывание конфигов завершено"));
        }

        [Fact]
        public void SelectingProgram_ShowsItsDetailsAndWhatItSaves()
        {
            FullConfig();
            Start();

            Get<TreeView>("configsTree").SelectedNode = Node("Блокнот");

            Assert.Equal("Блокнот", Get<Label>("labelTitleText").Text);
            Assert.Equal("Не старше версии 2.0", Get<Label>("labelVersionText").Text);
            Assert.Equal("Редактор", Get<Label>("labelDescriptionText").Text);
            Assert.Equal("http://example.org", Get<LinkLabel>("linkLabelWebsite").Text);
            Assert.Equal("Иван", Get<Label>("labelAuthorText").Text);
            Assert.Equal("ivan@example.org", Get<LinkLabel>("linkLabelEmail").Text);
            // The expectation joins key and value with Path.DirectorySeparatorChar, so it holds
            // both on Windows and on Mono under Linux.
            Assert.Equal(new object[] { "%Application% (рекурсивно)", "HKEY_CURRENT_USER\\Software\\Notepad" + Path.DirectorySeparatorChar + "Font" },
                         Get<CheckedListBox>("whatToBackupListBox").Items.Cast<object>());
        }

        [Fact]
        public void CheckBoxes_GroupAndItsContextMenuSetPrograms()
        {
            Config("Редакторы", "Первый", Unique(AppDir));
            Config("Редакторы", "Второй", Unique(AppDir));
            Start();
            TreeNode group = Node("Редакторы");
            Func<bool[]> states = () => group.Nodes.Cast<TreeNode>().OrderBy(n => n.Text).Select(n => n.Checked).ToArray(); // Второй, Первый

            // Unchecking the group unchecks both of its programs.
            group.Checked = false;
            Assert.Equal(new[] { false, false }, states());

            Get<TreeView>("configsTree").SelectedNode = group;
            Node("Первый").Checked = true;
            // Invert turns Первый true into false and Второй false into true, giving true,false in
            // the Второй, Первый order.
            group.ContextMenuStrip.Items["invertSelectionToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { true, false }, states());
            group.ContextMenuStrip.Items["selectAllToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { true, true }, states());
            group.ContextMenuStrip.Items["clearSelectionToolStripMenuItem"].PerformClick();
            Assert.Equal(new[] { false, false }, states());
        }

        [Fact]
        public void Preferences_OkKeepsFoldersAfterRestartAndCancelChangesNothing()
        {
            Start();
            string newCfg = Folder("Другие конфиги");

            OnDialog<Preferences>(p =>
            {
                Get<TextBox>(p, "textCfgDir").Text = newCfg;
                Get<Button>(p, "buttonOK").PerformClick();
            });
            // PerformClick returns only after the dialog closes, so the asserts see the state
            // after OK.
            Get<ToolStrip>("toolbar").Items["toolbarPreferencesButton"].PerformClick();
            Assert.Equal(newCfg, SettingsKeeper.Instance().CfgDir);
            // nonPublic true reaches the private constructor, which reads settings.xml again as a
            // fresh start of the program would.
            var restarted = (SettingsKeeper)Activator.CreateInstance(typeof(SettingsKeeper), true);
            Assert.Equal(newCfg, restarted.CfgDir);
            // Only the config folder was edited, so the backup folder stays as it was.
            Assert.Equal(BackupDir, restarted.BackupDir);

            OnDialog<Preferences>(p =>
            {
                Get<TextBox>(p, "textBackupDir").Text = "другая";
                Get<Button>(p, "buttonCancel").PerformClick();
            });
            MenuItem("menuEdit", "menuPreferences").PerformClick();
            // Cancel leaves the shared instance unchanged.
            Assert.Equal(BackupDir, SettingsKeeper.Instance().BackupDir);
        }

        [Fact]
        public void About_ShowsProgramNameAndClosesWithOk()
        {
            Start();
            string shown = null;
            OnDialog<AboutBox>(a =>
            {
                shown = Get<Label>(a, "labelProductName").Text + " " + Get<Label>(a, "labelVersion").Text;
                Get<Button>(a, "okButton").PerformClick();
            });

            MenuItem("menuHelp", "menuAbout").PerformClick();

            // Captured inside the dialog, because its labels are gone once it closes.
            Assert.Equal("EasySaver Версия 1.0.0.0", shown);
            // OK closed the dialog, so no AboutBox is left open.
            Assert.Empty(Application.OpenForms.OfType<AboutBox>());
        }

        [Fact]
        public void EditConfig_IsOfferedForProgramsOnlyAndHandsOnTheConfigAndLinks()
        {
            string config = FullConfig();
            Start();
            ToolStripItem edit = Get<ToolStrip>("toolbar").Items["toolbarConfigeditorButton"];
            TreeView tree = Get<TreeView>("configsTree");

            tree.SelectedNode = Node("Редакторы");
            // A group node has no config to edit, so the button is disabled.
            Assert.False(edit.Enabled);
            tree.SelectedNode = Node("Блокнот");
            Assert.True(edit.Enabled);
            // A program node's Tag holds its Backuper, whose Name is the config file path.
            Assert.Equal(config, ((Backuper)tree.SelectedNode.Tag).Name);
            edit.PerformClick();
            Node("Блокнот").ContextMenuStrip.Items["editConfigToolStripMenuItem"].PerformClick();
            // The link targets are kept in Links[0].Name: the full site address and the email with
            // a mailto: prefix.
            Assert.Equal("http://example.org/notepad", Get<LinkLabel>("linkLabelWebsite").Links[0].Name);
            Assert.Equal("mailto:ivan@example.org", Get<LinkLabel>("linkLabelEmail").Links[0].Name);
            // Each link spans the whole label text.
            foreach (LinkLabel label in new[] { Get<LinkLabel>("linkLabelWebsite"), Get<LinkLabel>("linkLabelEmail") })
                Assert.Equal(new[] { 0, label.Text.Length }, new[] { label.Links[0].Start, label.Links[0].Length });
        }

        [Fact]
        public void StatusbarHintsOnHoverAndExitClosesProgram()
        {
            Start();
            ToolStripItem save = Get<ToolStrip>("toolbar").Items["toolbarSaveButton"];
            // OnMouseEnter is protected, so hovering is simulated by invoking it through
            // reflection.
            MethodInfo raise = typeof(ToolStripItem).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
            ToolStripStatusLabel status = Get<StatusStrip>("statusbar").Items.OfType<ToolStripStatusLabel>().Single();

            raise.Invoke(save, new object[] { EventArgs.Empty });
            Assert.Equal("Сохранить настройки отмеченных программ", status.Text);
            typeof(ToolStripItem).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(save, new object[] { EventArgs.Empty });
            // Leaving the button clears the hint.
            Assert.Equal("", status.Text);

            MenuItem("menuFile", "menuExit").PerformClick();
            // Exit from the File menu disposes the main form.
            Assert.True(_form.IsDisposed);
        }
    }
}
