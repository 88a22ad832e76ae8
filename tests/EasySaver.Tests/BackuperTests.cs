/*
 * Backs up a sample program through Backuper and checks the resulting folder layout: Files holds
 * one numbered copy per folder entry plus a destination_N file with the path as written in the
 * config, and Regs holds numbered .reg exports. Then it damages the originals and restores them.
 * xUnit builds a new instance for each test, so the constructor reseeds the same files every time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace EasySaver.Tests
{
    /// <summary>
    /// Сохранение и восстановление файлов и реестра через Backuper
    /// </summary>
    public class BackuperTests : ProgramFolders
    {
        /// <summary>
        /// Backup folder of the sample program, named after its title under BackupDir.
        /// </summary>
        private readonly string _saved;

        /// <summary>
        /// Seeds one top-level file and one file a level down, so the tests can tell a recursive
        /// copy from a flat one.
        /// </summary>
        public BackuperTests()
        {
            File.WriteAllText(Path.Combine(AppDir, "settings.ini"), "font=Courier");
            File.WriteAllText(Path.Combine(Folder("App", "sub"), "deep.txt"), "deep");
            _saved = Path.Combine(BackupDir, "Программа");
        }

        /// <summary>
        /// The program counts as installed through app.exe in AppDir; backup is the body of the
        /// config's backup section.
        /// </summary>
        private Backuper Program(string backup)
        {
            return new Backuper(Config("Группа", "Программа", Unique(AppDir, "app.exe"), backup));
        }

        private string[] RegFile(string name)
        {
            // Exports are expected to be UTF-16LE with a byte order mark, as regedit version 5
            // files are, so the first two bytes are checked before the lines are decoded as
            // Unicode.
            string file = Path.Combine(_saved, "Regs", name);
            byte[] bytes = File.ReadAllBytes(file);
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            return File.ReadAllLines(file, Encoding.Unicode);
        }

        // Mono отдаёт имена ключей в нижнем регистре: реестр к регистру не чувствителен
        private static IEnumerable<string> Lower(IEnumerable<string> lines)
        {
            // Both expected and actual lines go through this, so comparisons ignore case on either
            // platform.
            return lines.Select(l => l.ToLowerInvariant());
        }

        [Fact]
        public void Backup_SavesFoldersAndEveryKindOfRegistryValue()
        {
            // Writes one value of each registry kind, plus a default value on a subkey, so a
            // recursive export has to cover both levels.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\EasySaverTests"))
            {
                // Default value with quotes and a backslash; in the export it must appear as @=
                // with each quote written as \" and each backslash as \\.
                key.SetValue("", @"""C:\dir"" %1");
                // A DWORD is expected as dword: followed by eight hex digits, here 1234abcd.
                key.SetValue("Count", 0x1234abcd, RegistryValueKind.DWord);
                // Thirty bytes 0..29: the expected export puts 22 bytes (00 to 15) on the first
                // line, ending with a backslash, and the remaining 8 (16 to 1d) on a continuation
                // line indented by two spaces.
                key.SetValue("Blob", Enumerable.Range(0, 30).Select(i => (byte)i).ToArray(), RegistryValueKind.Binary);
                // A multi-string becomes hex(7): UTF-16LE code units, each string followed by a
                // null character and the list closed by one more, so "a","b" gives
                // 61,00,00,00,62,00,00,00,00,00.
                key.SetValue("List", new[] { "a", "b" }, RegistryValueKind.MultiString);
                // An expandable string becomes hex(2): "%A%" as UTF-16LE plus a terminating null,
                // 25,00,41,00,25,00,00,00, with the variable left unexpanded.
                key.SetValue("Path", "%A%", RegistryValueKind.ExpandString);
                key.CreateSubKey("Sub").SetValue("", "%B%", RegistryValueKind.ExpandString);
            }

            Assert.True(Program("<filesystem><folder path=\"%Application%\" recursive=\"yes\" /></filesystem>" +
                                "<registry><key path=\"" + TestKey + "\" recursive=\"yes\" /></registry>").Backup());

            // The destination file keeps the folder path exactly as the config wrote it, variable
            // included.
            Assert.Equal("%Application%", File.ReadAllText(Path.Combine(_saved, "Files", "destination_0")));
            // A recursive copy keeps the subfolder structure under the numbered folder.
            Assert.Equal("deep", File.ReadAllText(Path.Combine(_saved, "Files", "0", "sub", "deep.txt")));
            string[] lines = RegFile("0.reg");
            Assert.Equal("Windows Registry Editor Version 5.00", lines[0]);
            // Except yields expected lines that are missing from the file; an empty result means
            // all are present, in any order, with extra lines allowed.
            Assert.Empty(Lower(new[]
            {
                "[" + TestKey + "]",
                @"@=""\""C:\\dir\"" %1""",
                "\"Count\"=dword:1234abcd",
                "\"Blob\"=hex:00,01,02,03,04,05,06,07,08,09,0a,0b,0c,0d,0e,0f,10,11,12,13,14,15,\\",
                "  16,17,18,19,1a,1b,1c,1d",
                "\"List\"=hex(7):61,00,00,00,62,00,00,00,00,00",
                "\"Path\"=hex(2):25,00,41,00,25,00,00,00",
                "[" + TestKey + "\\Sub]",
                "@=hex(2):25,00,42,00,25,00,00,00",
            }).Except(Lower(lines)));
        }

        [Fact]
        public void Backup_ListedFilesAndFoldersWithoutRecursionSaveOnlyWhatTheySay()
        {
            // other.ini is not in the file list of the first entry but lies in AppDir, so only the
            // second, whole-folder entry should pick it up.
            File.WriteAllText(Path.Combine(AppDir, "other.ini"), "other");

            Program("<filesystem><folder path=\"%Application%\"><file>settings.ini</file><file>missing.ini</file></folder>" +
                    "<folder path=\"" + AppDir + "\" recursive=\"no\" /></filesystem>").Backup();

            // missing.ini is skipped without failing, leaving only the one listed file that
            // exists.
            Assert.Equal(new[] { "settings.ini" }, Directory.GetFiles(Path.Combine(_saved, "Files", "0")).Select(Path.GetFileName));
            // With recursive="no" the entry copies the top-level files of AppDir, three at this
            // point, and no subfolder, so sub/deep.txt stays out.
            Assert.Equal(3, Directory.GetFiles(Path.Combine(_saved, "Files", "1")).Length);
            Assert.Empty(Directory.GetDirectories(Path.Combine(_saved, "Files", "1")));
        }

        [Fact]
        public void Backup_SkipsKeysWithUnknownRootNoPathOrNoKeyAndSavesListedValues()
        {
            // Name contains quotes to check escaping; Other is never listed, so it must not appear
            // in the export.
            Registry.SetValue(TestKey, "Name", "say \"hi\"");
            Registry.SetValue(TestKey, "Other", "skip");
            Registry.SetValue(TestKey, "", "default");

            // Entry one uses the short root HKCU, entry two has a root but no path, entry three
            // names a key that does not exist; only entry four should be exported. In the fourth,
            // @ stands for the default value and Missing is absent.
            Program("<registry><key path=\"HKCU\\Software\\EasySaverTests\" /><key path=\"HKEY_CURRENT_USER\" />" +
                    "<key path=\"HKEY_CURRENT_USER\\Software\\EasySaverTests\\None\" />" +
                    "<key path=\"" + TestKey + "\"><subkey>Name</subkey><subkey>@</subkey><subkey>Missing</subkey></key>" +
                    "</registry>").Backup();

            // The one exported key gets index 0 even though it is the fourth entry, so skipped
            // entries take no number.
            Assert.Equal(new[] { "0.reg" }, Directory.GetFiles(Path.Combine(_saved, "Regs")).Select(Path.GetFileName));
            // Exact match: header, blank line, key, then the listed values in list order; Missing
            // and Other leave no line.
            Assert.Equal(Lower(new[] { "Windows Registry Editor Version 5.00", "", "[" + TestKey + "]", "\"Name\"=\"say \\\"hi\\\"\"", "@=\"default\"" }),
                         Lower(RegFile("0.reg")));
        }

        [Fact]
        public void Restore_BringsFilesBackToExpandedFolders()
        {
            // A folder reached through a user environment variable checks that restore expands any
            // %VAR%, not just %Application%.
            string other = Folder("Другая");
            Environment.SetEnvironmentVariable("EASYSAVER_TEST_DIR", other);
            File.WriteAllText(Path.Combine(other, "other.cfg"), "saved");
            Backuper program = Program("<filesystem><folder path=\"%Application%\" recursive=\"yes\" />" +
                                       "<folder path=\"%EASYSAVER_TEST_DIR%\" /></filesystem>");
            // Nothing has been saved yet, so there is nothing to restore.
            Assert.False(program.CanRestore());
            program.Backup();
            // Each kind of damage after the backup: a deleted nested file, a changed file, a
            // deleted file in the second folder.
            File.Delete(Path.Combine(AppDir, "sub", "deep.txt"));
            File.WriteAllText(Path.Combine(AppDir, "settings.ini"), "changed");
            File.Delete(Path.Combine(other, "other.cfg"));

            Assert.True(program.CanRestore());
            Assert.True(program.Restore());

            // All three come back with their saved contents.
            Assert.Equal("deep", File.ReadAllText(Path.Combine(AppDir, "sub", "deep.txt")));
            Assert.Equal("font=Courier", File.ReadAllText(Path.Combine(AppDir, "settings.ini")));
            Assert.Equal("saved", File.ReadAllText(Path.Combine(other, "other.cfg")));

            // ни одной папки не было при сохранении - восстановление всё равно идёт дальше, к реестру
            program = Program("<filesystem><folder path=\"" + Path.Combine(Root, "none") + "\" /></filesystem>");
            // The only folder does not exist, so the backup holds no files; Restore must still
            // report success.
            program.Backup();
            Assert.True(program.Restore());
        }
    }
}
