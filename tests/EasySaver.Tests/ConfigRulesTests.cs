/*
 * Checks how Backuper reads a config: which malformed software or header sections make the
 * constructor throw XmlException, how empty or reordered elements are handled, how the backup
 * lists and version range are shown as text, and when CanBackup reports the program as installed.
 * Each test builds its own config through the helper in the base class.
 */
using System.IO;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace EasySaver.Tests
{
    /// <summary>
    /// Разбор конфигов, диапазоны версий и какие программы считаются установленными
    /// </summary>
    public class ConfigRulesTests : ProgramFolders
    {

        /// <summary>
        /// backup is the inner XML of the backup section and defaults to none.
        /// </summary>
        private Backuper Parse(string software, string backup = "")
        {
            return new Backuper(Config("Группа", "Программа", software, backup));
        }

        /// <summary>
        /// Two unique tags, a missing type, an unknown type, an empty filesystem path and an empty
        /// registry key name must each be rejected.
        /// </summary>
        [Theory]
        [InlineData("<unique type=\"filesystem\"><path>a</path></unique><unique type=\"filesystem\"><path>b</path></unique>")]
        [InlineData("<unique><path>a</path></unique>")]
        [InlineData("<unique type=\"cloud\"><path>a</path></unique>")]
        [InlineData("<unique type=\"filesystem\"><path></path></unique>")]
        [InlineData("<unique type=\"registry\"><path>HKEY_CURRENT_USER\\Software\\A</path><key></key></unique>")]
        public void BrokenUniqueTag_IsRefused(string software)
        {
            // The constructor itself throws, so a bad config never yields a Backuper.
            Assert.Throws<XmlException>(() => Parse(software));
        }

        [Fact]
        public void EmptyHeaderElement_DoesNotHideTheOnesAfterIt()
        {
            string file = Config("Группа", "Программа", Unique(AppDir, "app.exe"));
            // Inserts after the title an empty self-closed description, a link and an author whose
            // name is empty but whose email is set.
            File.WriteAllText(file, File.ReadAllText(file).Replace("</title>", "</title><description/>" +
                "<link>http://example.org</link><author><name></name><email>ivan@example.org</email></author>"));
            Backuper b = new Backuper(file);

            // Empty elements read as empty strings, and the elements after them are still read.
            Assert.Equal(new[] { "Программа", "", "http://example.org", "", "ivan@example.org" },
                         new[] { b.Program, b.Description, b.Site, b.Author, b.Email });
        }

        [Fact]
        public void ConfigWithoutTitle_IsRefused()
        {
            // иначе сохранение такой программы стёрло бы всю папку сохранений
            Assert.Throws<XmlException>(() => new Backuper(Config("Группа", "", Unique(AppDir, "app.exe"))));
        }

        [Theory]
        [InlineData("<backup><filesystem><folder path=\"C:\\Data\" /></filesystem></backup>")]
        [InlineData("<backup />")]
        public void BackupSectionFirst_DoesNotHideTheSectionsAfterIt(string backup)
        {
            // Writes the whole config by hand so that backup comes before header and software.
            string file = Path.Combine(CfgDir, "Программа.xml");
            File.WriteAllText(file, "<config>" + backup + "<header><title>Программа</title></header><software>" +
                Unique(AppDir, "app.exe") + "</software></config>");
            Backuper b = new Backuper(file);

            Assert.Equal("Программа", b.Program);
            // CanBackup true shows the software section after the backup section was still read.
            Assert.True(b.CanBackup());
        }

        [Fact]
        public void Lists_ShowListedFilesAndTreatStarAsWholeFolderOrKey()
        {
            Backuper b = Parse(Unique(AppDir, "app.exe"),
                "<filesystem><folder path=\"%Application%\"><file>a.ini</file><file>b.ini</file></folder>" +
                "<folder path=\"C:\\Data\"><file>*</file></folder></filesystem>" +
                "<registry><key path=\"HKEY_CURRENT_USER\\Software\\A\" recursive=\"yes\"><subkey>*</subkey></key></registry>");

            // Listed files are shown as folder plus file name; a single * file entry shows the
            // folder alone, and a non-recursive folder gets no suffix.
            Assert.Equal(new[] { Path.Combine("%Application%", "a.ini"), Path.Combine("%Application%", "b.ini"), "C:\\Data" },
                         b.GetFileList());
            // A recursive key gets the " (рекурсивно)" suffix, and a * subkey collapses to the key
            // itself.
            Assert.Equal(new[] { "HKEY_CURRENT_USER\\Software\\A (рекурсивно)" }, b.GetRegistryList());
        }

        [Theory]
        [InlineData("*", "*", "Для всех версий")]
        [InlineData("1.5", "1.5", "1.5")]
        [InlineData("1.0", "2.0", "1.0 - 2.0")]
        [InlineData("1.0", "*", "1.0 и старше")]
        [InlineData("*", "2.0", "Не старше версии 2.0")]
        public void VersionRange_DescribesMinAndMax(string min, string max, string text)
        {
            // * on either side means that side is open; equal bounds are shown as one version.
            Backuper b = Parse("<version min=\"" + min + "\" max=\"" + max + "\" />" + Unique(AppDir, "app.exe"));
            Assert.Equal(text, b.VersionRange);
        }

        // версия этой сборки 2.5 (см. .csproj)
        [Theory]
        [InlineData("2.0", "3.0", true)]
        [InlineData("2.5", "2.5", true)]
        [InlineData("2.6", "*", false)]
        [InlineData("*", "2.4", false)]
        [InlineData("3", "*", false)]
        [InlineData("2.4.1", "2.5.9", true)]
        public void ProgramWithVersion_IsInstalledOnlyInsideTheRange(string min, string max, bool installed)
        {
            // The test assembly serves as the program file, so its version is the one checked
            // against the range.
            string assembly = typeof(ConfigRulesTests).Assembly.Location;
            Backuper b = Parse("<version min=\"" + min + "\" max=\"" + max + "\" />" +
                               Unique(Path.GetDirectoryName(assembly), Path.GetFileName(assembly)));
            Assert.Equal(installed, b.CanBackup());
        }

        [Fact]
        public void InstalledMeans_FileOrFolderExists_FolderOnlyForAnyVersion()
        {
            // A folder-only unique tag counts as installed only when no version range is given,
            // since a folder carries no version to compare; a missing file or missing folder means
            // not installed.
            Assert.True(Parse(Unique(AppDir, "app.exe")).CanBackup());
            Assert.True(Parse(Unique(AppDir)).CanBackup());
            Assert.False(Parse("<version min=\"1.0\" max=\"*\" />" + Unique(AppDir)).CanBackup());
            Assert.False(Parse(Unique(AppDir, "other.exe")).CanBackup());
            Assert.False(Parse(Unique(Path.Combine(Root, "none"))).CanBackup());
        }

        [Fact]
        public void InstalledMeans_RegistryValuePointsToTheProgram()
        {
            // One value holds the folder and the default value holds the full path to app.exe;
            // with img app.exe both lookups should find the program.
            Registry.SetValue(TestKey, "Folder", AppDir);
            Registry.SetValue(TestKey, "", Path.Combine(AppDir, "app.exe"));
            string unique = "<unique type=\"registry\"><path>" + TestKey + "</path><key>{0}</key>{1}</unique>";

            Assert.True(Parse(string.Format(unique, "Folder", "<img>app.exe</img>")).CanBackup());
            // @ names the key's default value, as in the backup lists.
            Assert.True(Parse(string.Format(unique, "@", "<img>app.exe</img>")).CanBackup());
            // A value that does not exist means the program is not installed, not an error.
            Assert.False(Parse(string.Format(unique, "Missing", "<img>app.exe</img>")).CanBackup());
        }
    }
}
