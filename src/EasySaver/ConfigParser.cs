/*
 * Parses an XML backup description into metadata, a version range, the program's location, and the
 * lists of registry keys and folders to save. The constructor walks the <config> element and hands
 * each <header>, <software> and <backup> subtree to DoTag with a handler for that section. The
 * handlers fill private fields that subclasses read through properties and protected fields. The
 * <unique> element resolves the program location from either a registry value or a filesystem path
 * and sets _application_folder, which ExpandVariables later substitutes for %Application%. Each
 * backup entry becomes a BackupedData whose Subpaths is null when everything under it should be
 * saved.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Xml;
using System.IO;

namespace EasySaver {
	/// <summary>
	/// One configured folder or registry key. Path is kept exactly as written in the config;
	/// Subpaths starts as an empty list that the parser fills and may replace with null.
	/// </summary>
	internal class BackupedData {
		public BackupedData(string path, bool recursive) {
			Path = path;
			Subpaths = new List<string>();
			Recursive = recursive;
		}

		public string Path { get; private set; }
		public bool Recursive { get; private set; }
		/// <summary>
		/// A public field rather than a property, so NullIfNeeded can receive it by ref and set it
		/// to null.
		/// </summary>
		public List<string> Subpaths;

	}

	internal class ConfigParser {

		/// <summary>
		/// Called once for every element found inside a section.
		/// </summary>
		private delegate void TagDelegate(XmlReader tag);

		#region Constants
		// tags
		private const string XmlTag_Config = "config";
		private const string XmlTag_Header = "header";
		private const string XmlTag_Software = "software";
		private const string XmlTag_Backup = "backup";
		private const string XmlTag_Title = "title";
		private const string XmlTag_Description = "description";
		private const string XmlTag_Link = "link";
		private const string XmlTag_Author = "author";
		private const string XmlTag_AuthorName = "name";
		private const string XmlTag_AuthorMail = "email";
		private const string XmlTag_Version = "version";
		private const string XmlTag_Unique = "unique";
		private const string XmlTag_Path = "path";
		private const string XmlTag_Key = "key";
		private const string XmlTag_Img = "img";
		
		private const string XmlTag_Registry = "registry";
		private const string XmlTag_Filesystem = "filesystem";
		private const string XmlTag_SubKey = "subkey";
		private const string XmlTag_File = "file";
		private const string XmlTag_Folder = "folder";

		// attributes
		private const string XmlAttr_Min = "min";
		private const string XmlAttr_Max = "max";
		private const string XmlAttr_Type = "type";
		private const string XmlAttr_Path = "path";
		private const string XmlAttr_Recursive = "recursive";

		// values
		private const string XmlValue_Registry = "registry";
		private const string XmlValue_Filesystem = "filesystem";
		private const string XmlValue_Yes = "yes";

		// environment variables
		private const string EnvApplication = "%Application%";
		#endregion Constants

		/// <summary>
		/// Config and .reg notation for a key's unnamed default value.
		/// </summary>
		protected const string RegKey_Default = "@";
		/// <summary>
		/// Means "no bound" for versions; NullIfNeeded also reads it as "take everything" inside a
		/// file or subkey list.
		/// </summary>
		protected const string AnyVersion = "*";

		#region Fields
		protected List<BackupedData> _registryData;
		protected List<BackupedData> _filesData;
		private string _title = string.Empty;
		private string _description = string.Empty;
		private string _link = string.Empty;
		private string _authorName = string.Empty;
		private string _authorMail = string.Empty;
		/// <summary>
		/// Both bounds stay "*" when the config has no &lt;version&gt; element.
		/// </summary>
		private string _versionMin = AnyVersion;
		private string _versionMax = AnyVersion;
		#endregion Fields

		// program
		protected string _fullpath = string.Empty;

		// additional
		protected string _application_folder = string.Empty;


		// properties
		public string Name { get; private set; }
		/// <summary>
		/// The title also names the program's backup folder, which is why the constructor requires
		/// it.
		/// </summary>
		public string Program  { get { return _title; } }
		public string Description { get { return _description; } }
		public string Site { get { return _link; } }
		public string Author { get { return _authorName; } }
		public string Email { get { return _authorMail; } }
		public string VersionMin { get { return _versionMin; } }
		public string VersionMax { get { return _versionMax; } }

		/// <summary>
		/// A file with no &lt;config&gt; element returns an empty object without throwing, because
		/// the title check is never reached.
		/// </summary>
		public ConfigParser(string file) {
			_registryData = new List<BackupedData>();
			_filesData = new List<BackupedData>();
			Name = file;

			using (XmlTextReader reader = new XmlTextReader(file)) {
				reader.WhitespaceHandling = WhitespaceHandling.None;
				// A null resolver keeps the reader from fetching external DTDs or entities.
				reader.XmlResolver = null;
				if (!reader.ReadToFollowing(XmlTag_Config))
					return;
				DoConfig(reader);
				// the title also names the backup folder of the program
				if (_title == string.Empty)
					throw new XmlException(string.Format("Coudn't read \"<{0}>\" content", XmlTag_Title));
			}
		}


		#region ConfigurationParsing
		// read the root <config> tag
		private void DoConfig(XmlTextReader config) {
			// Visits every remaining element in the document; only the three section names are
			// dispatched, and anything else is ignored.
			while (config.Read()) {
				if (config.NodeType != XmlNodeType.Element)
					continue;
				switch (config.Name) {
				case XmlTag_Header:
					DoTag(config.ReadSubtree(), new TagDelegate(HeaderTagHandler));
					break;
				case XmlTag_Software:
					DoTag(config.ReadSubtree(), new TagDelegate(SoftwareTagHandler));
					break;
				case XmlTag_Backup:
					DoTag(config.ReadSubtree(), new TagDelegate(BackupTagHandler));
					break;
				}
			}
		}

		// common provider for tag processing
		private void DoTag(XmlReader xmlReader, TagDelegate tagDelegate) {
			// MoveToContent puts the subtree reader on its root, so the loop sees only
			// descendants. The handler gets every descendant element at any depth, not just direct
			// children. A handler that reads a nested subtree advances this same reader, so those
			// inner elements are not handled twice.
			xmlReader.MoveToContent();
			while (xmlReader.Read()) {
				if (xmlReader.NodeType != XmlNodeType.Element)
					continue;
				tagDelegate(xmlReader);
			}
		}

		// process info for header tag
		private void HeaderTagHandler(XmlReader header) {
			switch (header.Name) {
			case XmlTag_Title:
				_title = ReadElementValue(header);
				break;
			case XmlTag_Description:
				_description = ReadElementValue(header);
				break;
			case XmlTag_Link:
				_link = ReadElementValue(header);
				break;
			case XmlTag_Author:
				// Name and email live inside <author>, so they are read with a nested DoTag.
				DoTag(header.ReadSubtree(), new TagDelegate(AuthorTagHandler));
				break;
			}
		}

		// process info for author tag
		private void AuthorTagHandler(XmlReader author) {
			switch (author.Name) {
			case XmlTag_AuthorName:
				_authorName = ReadElementValue(author);
				break;
			case XmlTag_AuthorMail:
				_authorMail = ReadElementValue(author);
				break;
			}

		}

		// process info for software tag
		private void SoftwareTagHandler(XmlReader software) {
			switch (software.Name) {
			case XmlTag_Version:
				_versionMin = software.GetAttribute(XmlAttr_Min);
				_versionMax = software.GetAttribute(XmlAttr_Max);
				break;

			case XmlTag_Unique: // registry / filesystem settings
				// Only a second <unique> after one that set a program path throws; one that left
				// _fullpath empty does not block another.
				if (_fullpath != string.Empty)
					throw new XmlException(string.Format("Duplicate tag \"<{0}>\" found", XmlTag_Unique));
				// The type attribute is compared case-insensitively; a missing attribute or any
				// value other than registry or filesystem throws XmlException.
				string attr = software.GetAttribute(XmlAttr_Type);
				if (attr == null)
					throw new XmlException(string.Format(
						"Tag \"<{0}>\" contains no attribute \"{1}\"", XmlTag_Unique, XmlAttr_Type
					));
				if (attr.Equals(XmlValue_Registry, StringComparison.OrdinalIgnoreCase))
					GetUniqueFromRegistry(software.ReadSubtree());
				else if (attr.Equals(XmlValue_Filesystem, StringComparison.OrdinalIgnoreCase))
					GetUniqueFromFilesystem(software.ReadSubtree());
				else throw new XmlException(string.Format("Invalid attribute value for tag \"<{0}>\"",
					XmlTag_Unique));
				break;
			}
		}

		// process info for backup tag
		private void BackupTagHandler(XmlReader backup) {

			switch (backup.Name) {
			case XmlTag_Registry:
				// Each <registry> or <filesystem> subtree is handed to its own reader, which
				// collects every <key> or <folder> inside it.
				ReadBackupReg(backup.ReadSubtree());
				break;

			case XmlTag_Filesystem:
				ReadBackupFile(backup.ReadSubtree());
				break;
			}
		}


		// properly read the value for metadata
		private string ReadElementValue(XmlReader element) {
			// Returns the first child's text, or empty for a self-closing element or when the
			// first child is not a text node. Skip then moves past the rest, so for
			// <title>App</title> the result is "App" and the reader ends on </title>.
			string retVal = string.Empty;
			if (element.IsEmptyElement)
				return retVal;
			if (element.Read() && element.NodeType == XmlNodeType.Text)
				retVal = element.Value;
			if (element.NodeType != XmlNodeType.EndElement)
				element.Skip();
			return retVal;
		}

		// parse information from registry
		private void GetUniqueFromRegistry(XmlReader unique) {
			// <path> is a full registry key name including the hive, <key> the value name ("@" for
			// the default), and <img> a file name relative to the application folder. An empty
			// <path> or <key> throws.
			string path = string.Empty;
			string key = string.Empty;
			string img = string.Empty;
			unique.MoveToContent();
			while (unique.Read()) {
				if (unique.NodeType != XmlNodeType.Element)
					continue;
				switch (unique.Name) {
				case XmlTag_Path:
					path = ReadElementValue(unique);
					if (path == string.Empty)
						throw new XmlException(string.Format("Coudn't read \"<{0}>\" content", XmlTag_Path));
					break;
				case XmlTag_Key:
					key = ReadElementValue(unique);
					if (key == string.Empty)
						throw new XmlException(string.Format("Coudn't read \"<{0}>\" content", XmlTag_Key));
					break;
				case XmlTag_Img:
					img = ReadElementValue(unique);
					break;
				}
			}
			if (key == RegKey_Default)
				key = string.Empty;
			// Registry.GetValue returns null when the key doesn't exist, which is turned into
			// empty, and returns the supplied empty default when only the value is missing.
			_application_folder = (string)Registry.GetValue(path, key, string.Empty);
			if (_application_folder == null)
				_application_folder = string.Empty;
			// If the registry value is an existing directory, img is joined to it. Otherwise the
			// value is treated as a file path and its parent becomes the application folder:
			// "C:\Prog\app.exe" with img "app.exe" gives the folder "C:\Prog" and the full path
			// "C:\Prog\app.exe".
			if (_application_folder != string.Empty && img != string.Empty) {
				DirectoryInfo di = new DirectoryInfo(_application_folder);
				if (di.Exists) {
					_fullpath = System.IO.Path.Combine(ExpandVariables(_application_folder), img);
				} else {
					_application_folder = System.IO.Path.GetDirectoryName(_application_folder);
					_fullpath = System.IO.Path.Combine(ExpandVariables(_application_folder), img);
				}
			} else {
				// With no image, the program path is the folder itself, so CanBackup can accept it
				// only as a directory with no version bounds.
				_fullpath = ExpandVariables(_application_folder);
			}
		}

		// parse information from filesystem
		private void GetUniqueFromFilesystem(XmlReader unique) {
			string img = string.Empty;
			unique.MoveToContent();
			while (unique.Read()) {
				if (unique.NodeType != XmlNodeType.Element)
					continue;
				switch (unique.Name) {
				case XmlTag_Path:
					_application_folder = ReadElementValue(unique);
					if (_application_folder == string.Empty)
						throw new XmlException(string.Format("Coudn't read \"<{0}>\" content", XmlTag_Path));
					break;
				case XmlTag_Img:
					img = ReadElementValue(unique);
					break;
				}
			}
			// Path.Combine returns the expanded folder unchanged when img is empty, so the program
			// path can also be a plain directory.
			_fullpath = System.IO.Path.Combine(ExpandVariables(_application_folder), img);
		}


		// expand variables like %APPDATA% and such
		protected string ExpandVariables(string path) {
			// Environment variables are expanded first, and unknown ones are left as written. Then
			// the exact text %Application% is replaced by _application_folder, which is only set
			// once <unique> has been parsed.
			string expPath = System.Environment.ExpandEnvironmentVariables(path);
			return expPath.Replace(EnvApplication, _application_folder);
		}


		// backup <registry> tag handler
		private void ReadBackupReg(XmlReader registry) {
			// ReadToFollowing finds every <key> in the subtree at any depth. Keys without a path
			// attribute are skipped, and only "yes" (in any case) turns on recursion.
			while (registry.ReadToFollowing(XmlTag_Key)) {
				string keyPath = registry.GetAttribute(XmlAttr_Path);
				if (keyPath == null || keyPath == string.Empty)
					continue;
				string keyRecursive = registry.GetAttribute(XmlAttr_Recursive);
				bool recursive = keyRecursive != null &&
								 keyRecursive.Equals(XmlValue_Yes, StringComparison.OrdinalIgnoreCase);
				_registryData.Add(new BackupedData(keyPath, recursive));
				int last = _registryData.Count - 1;
				// An empty <subkey> reaches continue, which in a do-while still evaluates
				// ReadToNextSibling, so the remaining siblings are still read.
				if (registry.ReadToDescendant(XmlTag_SubKey)) {
					do {
						string subkey = ReadElementValue(registry);
						if (subkey == null || subkey == string.Empty)
							continue;
						_registryData[last].Subpaths.Add(subkey);
					} while (registry.ReadToNextSibling(XmlTag_SubKey));
				}
				NullIfNeeded(ref _registryData[last].Subpaths);
			}
		}

		// backup <filesystem> tag handler
		private void ReadBackupFile(XmlReader filesystem) {
			while (filesystem.ReadToFollowing(XmlTag_Folder)) {
				string folderPath = filesystem.GetAttribute(XmlAttr_Path);
				if (folderPath == null || folderPath == string.Empty)
					continue;

				string folder_recursive = filesystem.GetAttribute(XmlAttr_Recursive);
				bool recursive = folder_recursive != null &&
								 folder_recursive.Equals(XmlValue_Yes, StringComparison.OrdinalIgnoreCase);
				_filesData.Add(new BackupedData(folderPath, recursive));
				int last = _filesData.Count - 1;
				if (filesystem.ReadToDescendant(XmlTag_File)) {
					do {
						string file_value = ReadElementValue(filesystem);
						if (file_value == null || file_value == string.Empty)
							continue;

						_filesData[last].Subpaths.Add(file_value);
					} while (filesystem.ReadToNextSibling(XmlTag_File));
				}
				NullIfNeeded(ref _filesData[last].Subpaths);
			}
		}

		/// <summary>
		/// Sets the list to null when it is empty or when any entry is "*"; for example ["a.txt",
		/// "*"] becomes null. Null makes Backup copy the whole folder or export the whole key.
		/// </summary>
		private static void NullIfNeeded(ref List<string> subpaths) {
			if (subpaths != null) {
				foreach (string subpath in subpaths) {
					if (subpath != AnyVersion) continue;
					subpaths = null;
					break;
				}
				if (subpaths != null && subpaths.Count == 0)
					subpaths = null;
			}
		}
		#endregion ConfigurationParsing

	}
}
