// Small working replacement for the Easy Save plug-in (ES2): each key is kept as text in a file of
// its own in one folder, so that values last from one run to the next. Written from its callers.
using System;
using System.Globalization;
using System.IO;

public static class ES2 {
	/// <summary>Where the saved keys live.</summary>
	public static string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ES2");

	public static bool Exists(string key) {
		return File.Exists(PathOf(key));
	}

	public static T Load<T>(string key) {
		return (T)Convert.ChangeType(File.ReadAllText(PathOf(key)), typeof(T), CultureInfo.InvariantCulture);
	}

	public static void Save<T>(T value, string key) {
		Directory.CreateDirectory(folder);
		File.WriteAllText(PathOf(key), Convert.ToString(value, CultureInfo.InvariantCulture));
	}

	private static string PathOf(string key) {
		return Path.Combine(folder, key + ".txt");
	}
}
