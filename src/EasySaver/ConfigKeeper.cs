/*
 * Loads backup configurations from the configuration directory, groups them by subfolder and
 * reports load progress to a BackgroundWorker. ConfigKeeper first counts the .xml files in every
 * subfolder of SettingsKeeper's CfgDir. It then builds one ConfigFolder per subfolder and passes
 * each a shared callback that advances the percentage after every file. ConfigFolder turns each
 * file into a Backuper and keeps it only if CanBackup returns true. Folders with no usable configs
 * are dropped, and both classes expose their lists by index or as array copies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

namespace EasySaver
{
    /// <summary>
    /// Хранитель конфигов в группах
    /// </summary>
    class ConfigFolder
    {
        /// <summary>
        /// Called once for each .xml file examined, whether it loaded, was rejected or threw.
        /// </summary>
        public delegate void ProgressReporter();

        private DirectoryInfo _folderWithConfigs;
        /// <summary>
        /// Holds only the configs that were built without error and passed CanBackup.
        /// </summary>
        private List<Backuper> _installedProgs;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pathToFolder"></param>
        public ConfigFolder(string pathToFolder, ProgressReporter report)
        {
            _folderWithConfigs = new DirectoryInfo(pathToFolder);
            _installedProgs = new List<Backuper>();

            foreach (FileInfo fi in _folderWithConfigs.GetFiles("*.xml", SearchOption.TopDirectoryOnly))
            {
                // The "*.xml" pattern can also match longer extensions such as ".xmlbak", so the
                // exact extension is checked again here.
                if (Path.GetExtension(fi.FullName).Equals(".xml", StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        Backuper p = new Backuper(fi.FullName);
                        // Configs that fail this check are skipped without a log entry.
                        if (p.CanBackup())
                        {
                            _installedProgs.Add(p);
                            LogSystem.Log.info(string.Format("Добавлен конфиг '{0}'", p.Program));
                        }
                    }
                    catch
                    {
                        // Any exception while building or checking a config skips only that file,
                        // and loading goes on.
                        LogSystem.Log.warning(string.Format("Ошибка в конфиге '{0}'", fi.FullName));
                    }
                    // Runs after both success and failure, so the total number of calls equals the
                    // count from GetConfigsCount.
                    report();
                }
            }
        }

        public string Name { get { return _folderWithConfigs.Name; } }

        /// <summary>
        /// Сколько программ
        /// </summary>
        public int Count { get { return _installedProgs.Count; } }

        /// <summary>
        /// Программа с номером
        /// </summary>
        /// <param name="i">номер</param>
        /// <returns></returns>
        public Backuper this[int i]
        {
            // An index outside 0..Count-1 throws from the list.
            get { return _installedProgs[i]; }
        }

        /// <summary>
        /// Возвращает все конфиги
        /// </summary>
        /// <returns></returns>
        public Backuper[] GetConfigs()
        {
            // Returns a new array, so callers cannot change the stored list.
            return _installedProgs.ToArray();
        }

        /// <summary>
        /// Возвращает количество конфигов в папке
        /// </summary>
        /// <param name="fromFolder"></param>
        /// <returns></returns>
        public static int GetConfigsCount(string fromFolder)
        {
            DirectoryInfo folderWithConfigs = new DirectoryInfo(fromFolder);

            int total = 0;

            // Uses the same filter as the constructor, so the totals match the number of report
            // calls.
            foreach (FileInfo fi in folderWithConfigs.GetFiles("*.xml", SearchOption.TopDirectoryOnly))
                if (Path.GetExtension(fi.FullName).Equals(".xml", StringComparison.InvariantCultureIgnoreCase))
                    total++;
            return total;
        }
    }

    /// <summary>
    /// Хранитель конфигов
    /// </summary>
    class ConfigKeeper
    {
        private List<ConfigFolder> _groups;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="progress"></param>
        public ConfigKeeper(BackgroundWorker progress)
        {
            _groups = new List<ConfigFolder>();
            DirectoryInfo dir = new DirectoryInfo(SettingsKeeper.Instance().CfgDir);
            // If the directory is missing, no groups are loaded and no progress is reported.
            if (dir.Exists)
            {
                ConfigFolder.ProgressReporter pr = null;
                DirectoryInfo[] folders = dir.GetDirectories();
                // The total across all folders is counted first so the percentage covers the whole
                // load, not each folder.
                int cfgCount = 0;
                foreach (DirectoryInfo di in folders)
                    cfgCount += ConfigFolder.GetConfigsCount(di.FullName);
                progress.ReportProgress(0);
                int reviewed = 0;
                foreach (DirectoryInfo di in folders)
                {
                    if (pr == null)
                        pr = () => { progress.ReportProgress((++reviewed) * 100 / cfgCount); };
                    ConfigFolder folder = new ConfigFolder(di.FullName, pr);
                    // Folders with no usable configs are left out of the groups.
                    if (folder.Count > 0)
                        _groups.Add(folder);
                }
            }
        }

        /// <summary>
        /// Число групп
        /// </summary>
        public int Count { get { return _groups.Count; } }

        /// <summary>
        /// Группа с индексом
        /// </summary>
        /// <param name="i">индекс</param>
        /// <returns></returns>
        public ConfigFolder this[int i]
        {
            get { return _groups[i]; }
        }

        /// <summary>
        /// Возвращает все конфиги в группах
        /// </summary>
        /// <returns></returns>
        public ConfigFolder[] GetConfigGroups()
        {
            return _groups.ToArray();
        }
    }
    //********************
    //end of ConfigKeeper

}
