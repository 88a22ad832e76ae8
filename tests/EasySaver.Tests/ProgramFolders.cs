/*
 * Gives each test a fresh temporary root with Configs, Backup and App folders and a dummy app.exe,
 * and points the shared SettingsKeeper instance at the Configs and Backup folders. Helpers write
 * XML config files into group subfolders and build filesystem unique-path fragments. Dispose
 * removes the test registry key and the whole root.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// программа хранит настройки в одном экземпляре - тесты идут по очереди
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasySaver.Tests
{
    /// <summary>
    /// Временные папки конфигов, сохранений и "установленной" программы.
    /// Файл настроек программы пишется во временную папку данных приложений
    /// </summary>
    public class ProgramFolders : IDisposable
    {
        protected const string TestKey = @"HKEY_CURRENT_USER\Software\EasySaverTests";
        protected readonly string Root, CfgDir, BackupDir, AppDir;

        static ProgramFolders()
        {
            // Runs once, before the first fixture is built, so the program's settings never touch
            // the real user config folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
                Path.Combine(Path.GetTempPath(), "EasySaverTests", "config-" + Guid.NewGuid().ToString("N")));
        }

        public ProgramFolders()
        {
            Root = Path.Combine(Path.GetTempPath(), "EasySaverTests", Guid.NewGuid().ToString("N"));
            CfgDir = Folder("Configs");
            BackupDir = Folder("Backup");
            AppDir = Folder("App");
            File.WriteAllText(Path.Combine(AppDir, "app.exe"), "program");
            // Every new fixture overwrites the singleton's folders, replacing the previous test's
            // paths.
            SettingsKeeper.Instance().CfgDir = CfgDir;
            SettingsKeeper.Instance().BackupDir = BackupDir;
        }

        protected string Folder(params string[] parts)
        {
            string path = Path.Combine(Root, Path.Combine(parts));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Пишет конфиг в папку группы и возвращает путь к нему
        /// </summary>
        protected string Config(string group, string title, string software, string backup = "")
        {
            // For group "Games" and title "Foo" this gives Root/Configs/Games/Foo.xml, creating
            // the group folder if needed.
            string file = Path.Combine(Folder("Configs", group), title + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><config><header><title>" + title +
                "</title></header><software>" + software + "</software><backup>" + backup + "</backup></config>");
            return file;
        }

        protected static string Unique(string path, string img = null)
        {
            // The img element is added only when img is not null.
            return "<unique type=\"filesystem\"><path>" + path + "</path>" +
                   (img == null ? "" : "<img>" + img + "</img>") + "</unique>";
        }

        public virtual void Dispose()
        {
            // Passing false means no exception when no test created the key.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\EasySaverTests", false);
            Directory.Delete(Root, true);
        }
    }
}
