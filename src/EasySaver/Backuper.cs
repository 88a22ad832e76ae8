/*
 * Backs up and restores one program's settings, as described by the parsed XML config, into a
 * folder named after the program title under the configured backup directory. Backup empties and
 * recreates that folder. It then copies each configured folder that exists into a numbered
 * subfolder of "Files", next to a destination_N file that holds the unexpanded source path. Each
 * configured registry key that opens is exported into a numbered .reg file under "Regs". Restore
 * reads each destination_N file, expands the path and copies the matching folder tree back there,
 * then runs regedit silently on each .reg file. The remaining members feed the GUI: the version
 * range text, the icon, the lists of configured paths, and whether the installed program falls
 * inside the version bounds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using System.IO;

namespace EasySaver {
	/// <summary>
	/// Adds backup, restore and display logic on top of the fields the ConfigParser constructor
	/// fills from the XML file; construction can throw XmlException when the config has no title.
	/// </summary>
	internal class Backuper: ConfigParser {
		#region constants

		/// <summary>
		/// Subfolder names inside the program's backup folder; Backup writes these names and
		/// Restore looks them up, so both must agree.
		/// </summary>
		private const string FilesBackupFolder = "Files";
		private const string RegsBackupFolder = "Regs";
		/// <summary>
		/// Prefix of the sidecar file written beside each numbered file-backup folder, so folder
		/// "0" pairs with "destination_0" in the same Files directory.
		/// </summary>
		private const string DestinationPrefix = "destination_";
		#endregion

		#region constructors
		public Backuper(string cfgFile) : base(cfgFile) { }
		#endregion

		#region backup/restore methods

		/// <summary>
		/// Returns true whenever it finishes. IOExceptions while clearing the target folder are
		/// swallowed. Exceptions from copying files or reading the registry propagate to the
		/// caller.
		/// </summary>
		public bool Backup() {
			
			string backupDestinationDir = Path.Combine(SettingsKeeper.Instance().BackupDir, this.Program);
			DirectoryInfo di = new DirectoryInfo(backupDestinationDir);
			// Deleting first keeps numbered folders and .reg files from an earlier backup from
			// mixing with the new ones, since the numbering restarts at 0.
			try {
				if(di.Exists)
					di.Delete(true);
				di.Create();
			}catch(IOException) { }

			#region file backup
			// Only source folders that exist consume a number, so numbering stays contiguous: with
			// three configured folders where the first is missing, the other two become 0 and 1.
			uint n_folder = 0;
			string path_folder = Path.Combine(backupDestinationDir, FilesBackupFolder);
			foreach (BackupedData folder in _filesData) {
				DirectoryInfo source = new DirectoryInfo(ExpandVariables(folder.Path));
				if (!source.Exists)
					continue;

				DirectoryInfo target = new DirectoryInfo(Path.Combine(path_folder, n_folder.ToString()));
				target.Create();
				// Stores the path as written in the config, not expanded, so variables such as
				// %APPDATA% or %Application% are expanded again at restore time.
				CreateDestinationInfo(path_folder, folder.Path, n_folder);

				// if no files in folder
				if (folder.Subpaths == null) {
					// Subpaths is null when the config listed no files or listed "*", so the whole
					// folder is copied, descending into subfolders only if the entry is recursive.
					CopyAll(source, target, folder.Recursive);
				}
				else {
					// there are some files - copy them
					foreach (string file in folder.Subpaths) {
						// Each listed file is copied into the target root under its own file name,
						// so an entry such as "sub\a.txt" is saved as "a.txt"; files that don't
						// exist are skipped silently.
						FileInfo f = new FileInfo(Path.Combine(source.FullName, file));
						if (f.Exists)
							f.CopyTo(Path.Combine(target.FullName, f.Name), true);
					}
				}
				++n_folder;
			}
			#endregion file backup

			#region registry backup
			// Counts only keys that actually open, giving 0.reg, 1.reg and so on without gaps.
			uint n_param = 0;
			string path_registry = Path.Combine(backupDestinationDir, RegsBackupFolder);
			// Created even when no registry data is configured; Restore lists this folder without
			// first checking that it exists.
			Directory.CreateDirectory(path_registry);
			foreach (BackupedData key in _registryData) {
				RegistryKey root;
				string keyPath;
				// Entries whose hive name isn't one of the full HKEY_ names, or that have no path
				// after the hive, are skipped.
				if (!SplitRegData(key.Path, out root, out keyPath))
					continue;
				// OpenSubKey opens the key read-only and returns null for a missing key, which is
				// then skipped without using a number.
				using (RegistryKey app = root.OpenSubKey(keyPath)) {
					if (app == null)
						continue;
					string filename = n_param + ".reg";
					if (key.Subpaths == null) { // no reg keys - export all
						ExportAll(app, Path.Combine(path_registry, filename), key.Recursive);
					}
					else {
						// Here Subpaths holds value names, not subkeys, so only those values of
						// this one key are exported and the Recursive flag has no effect.
						ExportSelected(app, key.Subpaths, Path.Combine(path_registry, filename));
					}
					++n_param;
				}
			}
			#endregion registry backup

			return true;
		}

		/// <summary>
		/// Returns true whenever it finishes. Folder copies overwrite existing files at their
		/// destinations. Registry imports are only started here: Process.Start doesn't wait, so
		/// imports may still be running when this returns.
		/// </summary>
		public bool Restore() {
			string backupDestinationDir = Path.Combine(SettingsKeeper.Instance().BackupDir, Program);

			#region file restore
			string filesBackupPath = Path.Combine(backupDestinationDir, FilesBackupFolder);
			DirectoryInfo backedFolders = new DirectoryInfo(filesBackupPath);
			// no files folder if none of the source folders existed at backup
			foreach (DirectoryInfo backedFolder in backedFolders.Exists ? backedFolders.GetDirectories() : new DirectoryInfo[0]) {
				// The sidecar sits in the Files folder, which is the parent of the numbered
				// folder, and is named DestinationPrefix plus that folder's name; a numbered
				// folder with no sidecar is skipped.
				string backedFolderDest = Path.Combine(backedFolder.Parent.FullName, DestinationPrefix + backedFolder.Name);
				if (!File.Exists(backedFolderDest))
					continue;

				using (StreamReader sr = File.OpenText(backedFolderDest)) {
					// The whole file content is the path, because CreateDestinationInfo writes it
					// with no trailing newline.
					string dirPath = sr.ReadToEnd();
					// Always copies recursively, because the backed-up folder already contains
					// only what Backup selected; CopyAll creates the destination directory if it
					// is missing.
					CopyAll(backedFolder, new DirectoryInfo(ExpandVariables(dirPath)), true);
				}
			}
			#endregion file restore

			#region registry restore
			string regsBackupPath = Path.Combine(backupDestinationDir, RegsBackupFolder);
			DirectoryInfo backedRegedits = new DirectoryInfo(regsBackupPath);
			// Throws DirectoryNotFoundException if the Regs folder is absent.
			FileInfo[] regeditFiles = backedRegedits.GetFiles("*.reg", SearchOption.TopDirectoryOnly);
			foreach (FileInfo backedRegFile in regeditFiles) {
				// The exact extension check drops matches such as ".regx", which a three-letter
				// "*.reg" search pattern can also return.
				if (Path.GetExtension(backedRegFile.FullName).Equals(".reg", 
					StringComparison.InvariantCultureIgnoreCase)) {
					try{
						// /S makes regedit import the file without prompting; its exit code is not
						// checked, and only failure to start it is logged.
						Process.Start("regedit.exe",
									  String.Format("/S \"{0}\"",
									  backedRegFile.FullName));
					} catch (Exception) {
						LogSystem.Log.error(String.Format("Couldn't import '{0}' to registry (regedit.exe start fails)",
										  backedRegFile.FullName));
					}
				}
			}
			#endregion registry restore

			return true;
		}
		#endregion backup/restore methods

		#region common methods

		// creates .reg file with required initial string
		private static StreamWriter CreateRegFileWithHeader(string filename) {
			// Encoding.Unicode writes UTF-16 little-endian with a byte-order mark, the form
			// regedit expects for a version 5.00 file.
			StreamWriter sw = new StreamWriter(filename, false, Encoding.Unicode);
			sw.WriteLine("Windows Registry Editor Version 5.00");
			sw.WriteLine();
			return sw;
		}


		// writes to .reg file selected fields in registry
		private static void ExportSelected(RegistryKey key, List<string> valueNames, string filename) {
			// Writes a single [key] section holding only the named values; subkeys are never
			// visited.
			using (StreamWriter regfile = CreateRegFileWithHeader(filename)) {
				regfile.WriteLine("[" + key.Name + "]");
				foreach (string value in valueNames) {
					try {
						// "@" in the config stands for the key's unnamed default value, which the
						// registry API addresses by the empty string.
						string paramName = value == RegKey_Default ? string.Empty : value;
						// GetValueKind throws IOException for a value that doesn't exist; the
						// catch below skips such names and keeps exporting the rest.
						RegistryValueKind regValueKind = key.GetValueKind(paramName);
						if (regValueKind != RegistryValueKind.Unknown) {
							// DoNotExpandEnvironmentNames keeps %VAR% text as stored, so
							// ExpandString values are exported unexpanded.
							object val = key.GetValue(paramName, null,
													  RegistryValueOptions.DoNotExpandEnvironmentNames);
							if (val != null)
								WriteFormattedValue(regfile, value, val, regValueKind);
						}
					} catch (IOException) { }
				}

				regfile.Close();
			}
		}

		// writes to .reg file all contents of the registry branch specified
		private static void ExportAll(RegistryKey key, string filename, bool recursive) {
			using (StreamWriter regfile = CreateRegFileWithHeader(filename)) {
				// With recursive set, WriteValues appends every subkey as its own [section] into
				// this same file.
				WriteValues(key, regfile, recursive);
				regfile.Close();
			}
		}

		// common writing logic
		private static void WriteValues(RegistryKey key, StreamWriter regfile, bool recursive) {
			string[] keyValueNames;
			object val;

			// key.Name is the full path including the hive, for example
			// HKEY_CURRENT_USER\Software\X, which is the section form regedit needs to import into
			// the same place.
			regfile.WriteLine("[" + key.Name + "]");
			keyValueNames = key.GetValueNames();
			foreach (string valueName in keyValueNames) {
				val = key.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
				if(val!=null) 
					WriteFormattedValue(regfile, (valueName == string.Empty) ? RegKey_Default : valueName, val,
						key.GetValueKind(valueName));
			}
			// A blank line ends each section before the subkeys are appended depth-first.
			regfile.WriteLine();
			if (recursive) {
				string[] keyNames = key.GetSubKeyNames();
				foreach (string keyName in keyNames) {
					// The finally block disposes each opened subkey even when the recursive write
					// throws.
					RegistryKey subkey = key.OpenSubKey(keyName);
					try {
						if (subkey != null)
							WriteValues(subkey, regfile, recursive);
					}
					finally {
						if (subkey != null)
							subkey.Dispose();
					}
				}
			}

		}

		// writes .reg output in formatted way
		private static void WriteFormattedValue(StreamWriter regfile, string param_name, object param_value, RegistryValueKind registryValueKind) {
			// the default value is written as @, other names in quotes
			string quoted_name = param_name == RegKey_Default ? param_name : "\"" + param_name + "\"";
			// Kinds with no case here, such as QWord, produce no output line.
			switch (registryValueKind) {
				case RegistryValueKind.String:
				// Backslashes are doubled before quotes are escaped; in the other order the
				// backslash added for each quote would be doubled too. Example: a"b\c is written
				// as "a\"b\\c".
				regfile.WriteLine(String.Format("{0}=\"{1}\"", quoted_name, ((string)param_value).Replace(@"\", @"\\").Replace("\"", "\\\"")));

				break;
				case RegistryValueKind.DWord:
				// Writes eight lower-case hex digits: 255 becomes dword:000000ff, and -1 becomes
				// dword:ffffffff because "x8" prints the two's-complement bits.
				regfile.WriteLine(String.Format("{0}=dword:{1}", quoted_name, ((Int32)param_value).ToString("x8")));

				break;
				case RegistryValueKind.Binary:
				byte[] bytes_binary = (byte[])param_value;
				string output_binary = String.Format("{0}=hex:", quoted_name);
				output_binary = FormattedBinaryOutput(bytes_binary, output_binary);
				regfile.WriteLine(output_binary);

				break;
				case RegistryValueKind.MultiString:
				string output_multistring = String.Format("{0}=hex(7):", quoted_name);
				// The size is UTF-16 bytes plus a 2-byte terminator for each string, plus 2 bytes
				// for the final empty terminator. For {"ab","c"} that is (4+2)+(2+2)+2 = 12 bytes.
				int length = 0;                                           // for intermediate zeroes
				string[] strings_in_value = (string[])param_value;
				foreach (string str in strings_in_value)
					length += str.Length * 2 + 2;
				length += 2;                                                // for end zeroes
				byte[] bytes_multistring = new byte[length];
				int index_multistring = 0;                                  // for iteration over all strings
				foreach (string str in strings_in_value) {       // convert every string to byte.Add a zero symbol
					index_multistring = StringToBytes(bytes_multistring, str, index_multistring);
					bytes_multistring[index_multistring++] = 0;
					bytes_multistring[index_multistring++] = 0;
				}
				bytes_multistring[index_multistring++] = 0;                 // add trailing zero.
				bytes_multistring[index_multistring++] = 0;
				output_multistring = FormattedBinaryOutput(bytes_multistring, output_multistring);
				regfile.WriteLine(output_multistring);

				break;
				case RegistryValueKind.ExpandString:
				string output_expandstring = String.Format("{0}=hex(2):", quoted_name);
				string exp_string = (string)param_value;

				// The value is stored as UTF-16 plus a 2-byte null, so "%A%" takes 3*2+2 = 8
				// bytes.
				byte[] bytes_expandstring = new byte[exp_string.Length * 2 + 2 /* for trailing zero */ ];
				int index_exp_string = 0;
				if (exp_string.Length > 0) {
					index_exp_string = StringToBytes(bytes_expandstring, exp_string, index_exp_string);
				}
				bytes_expandstring[index_exp_string++] = 0;
				bytes_expandstring[index_exp_string++] = 0;
				output_expandstring = FormattedBinaryOutput(bytes_expandstring, output_expandstring);
				regfile.WriteLine(output_expandstring);

				break;
			}
		}

		// convert string to UTF16 LE bytes
		private static int StringToBytes(byte[] bytes, string str, int index) {
			// Writes the low byte and then the high byte of each char, returning the index after
			// the last byte written; the caller must size the array for 2 bytes per char.
			foreach (char singleChar in str) {           // convert string to UTF-16 Little Endian
				bytes[index++] = (byte)(singleChar & 0x00FF);
				bytes[index++] = (byte)((singleChar & 0xFF00) >> 8);
			}
			return index;
		}

		// convert proper way to display binary data
		private static string FormattedBinaryOutput(byte[] bytes_binary, string prefix) {
			// Returns just the prefix for an empty array, e.g. "x"=hex:. Otherwise it wraps rows
			// the way regedit does: each byte takes three characters "xx,", and a full row ends
			// with a backslash and CRLF unless the row holds the last byte.
			string output = prefix;
			if (bytes_binary.Length > 0) {
				int bytesPerRow = 25;
				int firstLineWidth = 78;
				int prefixLength = firstLineWidth + 2;                  // for '\\\r\n'
				// Example: the prefix "Data"=hex: is 11 characters, so the first row has 80-11 =
				// 69 characters, and (69-1)/3 floored gives 22 bytes.
				int firstLineChars = prefixLength - output.Length;
				// how many bytes are on the first row
				int firstLineBytes = (int)Math.Floor((firstLineChars - 1) / 3.0);
				// how many rows we should process. count, first row as one
				int rowsNumber = 1;
				if (firstLineBytes < bytes_binary.Length) {
					// Example: 30 bytes with 22 on the first row leave 8, and ceil(8/25) adds 1
					// row, for 2 rows in total.
					rowsNumber += (int)Math.Ceiling(((bytes_binary.Length - firstLineBytes) / (double)bytesPerRow));
				}
				int i = 0;
				for (int row = 0; row < rowsNumber; row++) {
					// Continuation rows start with two spaces, so a row of 25 bytes fills 2+75
					// characters plus the trailing backslash.
					if (row > 0) output += "  ";
					int bytesPerAnyRow = (row == 0) ? firstLineBytes : bytesPerRow;
					for (int j = 0; j < bytesPerAnyRow; j++) {
						if (i >= bytes_binary.Length)
							break;
						output += bytes_binary[i].ToString("x2");
						if (i != bytes_binary.Length - 1) {
							output += ",";
							if (j == bytesPerAnyRow - 1) {
								output += "\\\r\n";
							}
						}
						i++;
					}
				}
			}
			return output;
		}

		// split string in form of HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Session Manager\Environment
		// to corresponding root and the rest of string
		private static bool SplitRegData(string key, out RegistryKey root, out string keyPath) {
			// Splits only at the first backslash, so HKEY_CURRENT_USER\Software\X gives the
			// CurrentUser root and keyPath "Software\X". Hive names must match exactly and in full
			// (HKCU is rejected), and a bare hive name with no backslash returns false.
			keyPath = null;
			string[] split = key.Split(new char[] { '\\' }, 2);

			switch (split[0]) {
			case "HKEY_CLASSES_ROOT":
				root = Registry.ClassesRoot;
				break;
			case "HKEY_CURRENT_CONFIG":
				root = Registry.CurrentConfig;
				break;
			case "HKEY_CURRENT_USER":
				root = Registry.CurrentUser;
				break;
			case "HKEY_DYN_DATA":
				root = Registry.DynData;
				break;
			case "HKEY_LOCAL_MACHINE":
				root = Registry.LocalMachine;
				break;
			case "HKEY_PERFORMANCE_DATA":
				root = Registry.PerformanceData;
				break;
			case "HKEY_USERS":
				root = Registry.Users;
				break;
			default:
				root=null;
				break;
			}
			if (split.Length != 2)
				return false;
			keyPath = split[1];
			return root != null && keyPath!=null;
		}

		// creates a dummy file with desctination path information
		private static void CreateDestinationInfo(string where, string data, uint index) {
			// File.CreateText writes UTF-8, which File.OpenText in Restore reads back; the path is
			// written with no newline, so ReadToEnd returns it exactly.
			using (StreamWriter sw = File.CreateText(Path.Combine(where, DestinationPrefix + index.ToString()))) {
					sw.Write(data);
					sw.Close();
			}
		}

		// copies one directory tree from 'source' to 'target'
		private static void CopyAll(DirectoryInfo source, DirectoryInfo target, bool recursive) {
			// Existing files in the target are overwritten. With recursive false only the
			// top-level files are copied; with it set, each subfolder is recreated under the same
			// name and filled the same way.
			if (!target.Exists)
				target.Create();
			foreach (FileInfo fi in source.GetFiles()) {
				fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
			}
			if (recursive) {
				foreach (DirectoryInfo diSourceSubDir in source.GetDirectories()) {
					DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
					CopyAll(diSourceSubDir, nextTargetSubDir, recursive);
				}
			}
		}


		#endregion common methods


		#region For GUI
		/// <summary>
		/// Produces the label for the version bounds: the all-versions text when both are "*", the
		/// single version when both are equal, "min - max" when both are set, the min with an "and
		/// newer" suffix when only min is set, and a "not newer than" prefix with the max
		/// otherwise.
		/// </summary>
		public string VersionRange {
			get {
				if (VersionMin == VersionMax) {
					if (VersionMin == AnyVersion)
						return "Для всех версий";

					return VersionMin;
				}
				if (VersionMin != AnyVersion && VersionMax != AnyVersion)
					return VersionMin + " - " + VersionMax;
				if (VersionMin != AnyVersion)
					return VersionMin + " и старше";
				return "Не старше версии " + VersionMax;
			}	
		}

		/// <summary>
		/// Uses the icon associated with the program file when it exists; an ArgumentException from
		/// extraction is swallowed, and the icons.transparent resource is returned instead.
		/// </summary>
		public Image Icon {
			get {
				System.Drawing.Icon appIcon = null;
				FileInfo fi = new FileInfo(_fullpath);
				if (fi.Exists)
					try {
						appIcon = System.Drawing.Icon.ExtractAssociatedIcon(_fullpath);
					}
					catch (ArgumentException) {
					}
				if (appIcon == null)
					return icons.transparent;
				return appIcon.ToBitmap();
			}
		}

		// get parameter if current software can be backuped
		public bool CanBackup() {

			// An empty _fullpath means the <unique> section produced no program location.
			if (_fullpath == string.Empty)
				return false;

			// Only when both bounds are "*" is the version ignored.
			bool anyVersion = (VersionMax == VersionMin) && (VersionMax == AnyVersion);

			// first check if it's a file
			FileInfo fileInfo = new FileInfo(_fullpath);
			if (!fileInfo.Exists) {
				// and if not, maybe it's a folder?
				DirectoryInfo dirInfo = new DirectoryInfo(_fullpath);
				// A directory has no version resource, so a directory path qualifies only when
				// neither bound is set.
				return anyVersion && dirInfo.Exists;
			}
			if (anyVersion)
				return true;
			
			FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(_fullpath);
			// Major and minor are each taken from the product version unless that part is 0, then
			// from the file version. Example: product 0.5 with file 3.2 gives 3.5.
			int productMajor = fileVersion.ProductMajorPart == 0 ?
						 fileVersion.FileMajorPart :
						 fileVersion.ProductMajorPart;
			int productMinor = fileVersion.ProductMinorPart == 0 ?
						 fileVersion.FileMinorPart :
						 fileVersion.ProductMinorPart;
			return	ProgramFulfilVersion(productMajor, productMinor, false) &&
					ProgramFulfilVersion(productMajor, productMinor, true);
		}

		/// <summary>
		/// Compares only major.minor. Parts after the second are ignored, a missing minor counts as
		/// 0, and int.Parse throws on non-numeric parts. Example: with max "2.5", 2.3 passes and
		/// 3.0 fails; with min "2.5", 2.4 fails and 3.0 passes.
		/// </summary>
		private bool ProgramFulfilVersion(int major, int minor, bool max) {
			string version = (max) ? VersionMax : VersionMin;
			
			if (version == AnyVersion) return true;
			string[] version_parts = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
			int verMajor = version_parts.Length < 1 || version_parts[0] == null ? 0 : int.Parse(version_parts[0]);
			int verMinor = version_parts.Length < 2 || version_parts[1] == null ? 0 : int.Parse(version_parts[1]);
			if (max) return (verMajor > major) ? true : ((verMajor == major) && (verMinor >= minor));
			return (major > verMajor) ? true : ((verMajor == major) && (minor >= verMinor));
		}

		public bool CanRestore() {
			// Only checks that the program's backup folder exists, not what it contains.
			DirectoryInfo di = new DirectoryInfo(Path.Combine(SettingsKeeper.Instance().BackupDir, Program));
			return di.Exists;
		}

		// get file contents
		public string[] GetFileList() {
			
			// count the items of the list
			int itemsCount = 0;
			// A first pass counts the entries so the second pass can fill an array of exactly that
			// size: one entry per listed file, or one per folder that has no file list.
			foreach (BackupedData folder in _filesData) {
				if (folder.Subpaths != null) {
					itemsCount += folder.Subpaths.Count;
				} else {
					++itemsCount;
				}
			}

			string [] retVal=new string[itemsCount];
			int lastIndex = 0;

			foreach (BackupedData folder in _filesData) {
				if (folder.Subpaths != null) {
					foreach (string file in folder.Subpaths) {
						// Joins the unexpanded config path with the file name, so variables such
						// as %APPDATA% stay visible in the list.
						retVal[lastIndex++] = Path.Combine(folder.Path, file);
					}
				} else {
					string path = folder.Path;
					if (folder.Recursive)
						path += " (рекурсивно)";
					retVal[lastIndex++] = path;
				}
			}
			return retVal;
		}

		public string[] GetRegistryList() {
			// count the items of the list
			int itemsCount = 0;
			foreach (BackupedData key in _registryData) {
				if (key.Subpaths != null) {
					itemsCount += key.Subpaths.Count;
				} else {
					++itemsCount;
				}
			}

			string[] retVal = new string[itemsCount];
			int lastIndex = 0;

			foreach (BackupedData key in _registryData) {
				if (key.Subpaths != null) {
					foreach (string regKey in key.Subpaths) {
						// Registry subpaths are value names, as ExportSelected reads them, shown
						// as key\name; Path.Combine uses the backslash, which matches the registry
						// separator.
						retVal[lastIndex++] = Path.Combine(key.Path, regKey);
					}
				} else {
					string path = key.Path;
					if (key.Recursive)
						path += " (рекурсивно)";
					retVal[lastIndex++] = path;
				}
			}
			return retVal;
		}

		#endregion
	}
}
