using System;
using System.IO;
using System.Xml;

namespace EasySaver
{
    /// <summary>
    /// Хранитель настроек программы: папка с конфигами и папка для сохранений.
    /// Настройки лежат в EasySaver\settings.xml в папке данных приложений пользователя
    /// </summary>
    class SettingsKeeper
    {
        private static readonly object _lock = new object();
        private static SettingsKeeper _instance;

        public string CfgDir { get; set; }
        public string BackupDir { get; set; }

        private static string SettingsFile
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                                 "EasySaver"), "settings.xml");
            }
        }

        /// <summary>
        /// Читает настройки из файла, без него - папки Configs и Backup рядом с программой
        /// </summary>
        private SettingsKeeper()
        {
            CfgDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs");
            BackupDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup");
            if (File.Exists(SettingsFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(SettingsFile);
                CfgDir = doc.DocumentElement["CfgDir"].InnerText;
                BackupDir = doc.DocumentElement["BackupDir"].InnerText;
            }
        }

        /// <summary>
        /// Единственный экземпляр настроек
        /// </summary>
        /// <returns></returns>
        public static SettingsKeeper Instance()
        {
            lock (_lock)
            {
                if (_instance == null)
                    _instance = new SettingsKeeper();
                return _instance;
            }
        }

        /// <summary>
        /// Записывает настройки в файл
        /// </summary>
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            using (XmlWriter writer = XmlWriter.Create(SettingsFile, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("Settings");
                writer.WriteElementString("CfgDir", CfgDir);
                writer.WriteElementString("BackupDir", BackupDir);
                writer.WriteEndElement();
            }
        }
    }
}
