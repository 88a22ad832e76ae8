// ЗАМЕНИТЕЛЬ regedit.exe (stand-in): в Linux/Mono нет редактора реестра Windows.
// Понимает только то, что нужно Backuper.Restore: regedit.exe /S "файл.reg" [...]
// Импортирует .reg-файлы, которые пишет Backuper (UTF-16, "Windows Registry Editor Version 5.00",
// строки [ключ], значения @ и "имя": строки, dword, hex, hex(7), hex(2), перенос строк через \),
// в реестр через Microsoft.Win32.Registry, создавая ключи по необходимости.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace RegeditStub {
	internal static class Regedit {
		private static readonly Dictionary<string, RegistryKey> Hives = new Dictionary<string, RegistryKey> {
			{ "HKEY_CLASSES_ROOT", Registry.ClassesRoot },
			{ "HKEY_CURRENT_USER", Registry.CurrentUser },
			{ "HKEY_LOCAL_MACHINE", Registry.LocalMachine },
			{ "HKEY_USERS", Registry.Users },
			{ "HKEY_CURRENT_CONFIG", Registry.CurrentConfig },
		};

		private static int Main(string[] args) {
			int failed = 0;
			foreach (string arg in args) {
				if (arg.Equals("/S", StringComparison.OrdinalIgnoreCase))	// и так без вопросов
					continue;
				try {
					Import(arg);
				} catch (Exception e) {
					Console.Error.WriteLine("regedit: {0}: {1}", arg, e.Message);
					++failed;
				}
			}
			return failed == 0 ? 0 : 1;
		}

		private static void Import(string file) {
			RegistryKey key = null;
			string line = string.Empty;
			// This stub reads every file as UTF-16. regedit.exe also accepts files in the older
			// REGEDIT4 text format.
			foreach (string raw in File.ReadAllLines(file, Encoding.Unicode)) {
				line += line.Length == 0 ? raw : raw.TrimStart();
				if (line.EndsWith("\\") && !line.StartsWith("[")) {	// значение продолжается на следующей строке
					line = line.Substring(0, line.Length - 1);
					continue;
				}
				// In this stub, a deletion line such as [-HKEY_CURRENT_USER\Software\X] is not
				// special: CreateKey finds no hive with the leading minus and throws, so the file
				// counts as failed. regedit.exe deletes that key instead.
				if (line.StartsWith("[") && line.EndsWith("]")) {
					if (key != null)
						key.Close();
					key = CreateKey(line.Substring(1, line.Length - 2));
				} else if (key != null && (line.StartsWith("@=") || line.StartsWith("\""))) {
					SetValue(key, line);
				}
				line = string.Empty;
			}
			if (key != null)
				key.Close();
		}

		private static RegistryKey CreateKey(string path) {
			string[] split = path.Split(new char[] { '\\' }, 2);
			RegistryKey hive;
			if (!Hives.TryGetValue(split[0], out hive))
				throw new ArgumentException("неизвестный раздел реестра " + split[0]);
			return split.Length == 2 ? hive.CreateSubKey(split[1]) : hive;
		}

		// @="строка", "имя"=dword:..., "имя"=hex(7):...
		private static void SetValue(RegistryKey key, string line) {
			string name, data;
			if (line.StartsWith("@=")) {
				name = string.Empty;
				data = line.Substring(2);
			} else {
				int end = line.IndexOf("\"=", 1);
				name = line.Substring(1, end - 1);
				data = line.Substring(end + 2);
			}

			// In this stub, data matching none of these prefixes is skipped without a message.
			// That includes "name"=-, which regedit.exe uses to delete a value, and hex(b): for a
			// QWORD.
			if (data.StartsWith("\""))
				key.SetValue(name, Unescape(data.Substring(1, data.Length - 2)), RegistryValueKind.String);
			else if (data.StartsWith("dword:"))
				key.SetValue(name, unchecked((int)uint.Parse(data.Substring(6), NumberStyles.HexNumber)), RegistryValueKind.DWord);
			else if (data.StartsWith("hex:"))
				key.SetValue(name, Bytes(data.Substring(4)), RegistryValueKind.Binary);
			else if (data.StartsWith("hex(7):"))
				key.SetValue(name, MultiString(Encoding.Unicode.GetString(Bytes(data.Substring(7)))), RegistryValueKind.MultiString);
			else if (data.StartsWith("hex(2):"))
				key.SetValue(name, Encoding.Unicode.GetString(Bytes(data.Substring(7))).TrimEnd('\0'), RegistryValueKind.ExpandString);
		}

		private static string Unescape(string quoted) {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < quoted.Length; ++i) {
				if (quoted[i] == '\\' && i + 1 < quoted.Length)
					++i;
				sb.Append(quoted[i]);
			}
			return sb.ToString();
		}

		private static byte[] Bytes(string hex) {
			List<byte> bytes = new List<byte>();
			foreach (string b in hex.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
				bytes.Add(byte.Parse(b.Trim(), NumberStyles.HexNumber));
			return bytes.ToArray();
		}

		// строки, разделённые нулями, в конце - пустая строка
		private static string[] MultiString(string text) {
			List<string> strings = new List<string>(text.Split('\0'));
			while (strings.Count > 0 && strings[strings.Count - 1].Length == 0)
				strings.RemoveAt(strings.Count - 1);
			return strings.ToArray();
		}
	}
}
