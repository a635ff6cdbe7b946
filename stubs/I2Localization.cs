// Stand-in for I2 Localization, the asset-store plug-in that gives the game its texts: the
// current language and the terms, read from the game's terms file (src/Terms.csv).
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		// A name from CommonConst.LANGUAGE_LIST.
		public static string CurrentLanguage = "English";
	}

	public static class ScriptLocalization
	{
		static string[] languages;
		static Dictionary<string, string[]> terms;

		/// <summary>
		/// The term's text in the current language, the first language's where it has none;
		/// an unknown term comes back as itself.
		/// </summary>
		public static string Get(string term)
		{
			if (terms == null) Load();
			if (!terms.TryGetValue(term, out string[] texts)) return term;
			int column = Array.IndexOf(languages, LocalizationManager.CurrentLanguage);
			return column > 0 && column < texts.Length && texts[column] != "" ? texts[column] : texts[1];
		}

		// The file is "Key,Language1,Language2,...", one term a line; texts hold no commas.
		static void Load()
		{
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Terms.csv"));
			languages = lines[0].Split(',');
			terms = new Dictionary<string, string[]>();
			for (int i = 1; i < lines.Length; i++) {
				string[] texts = lines[i].Split(',');
				terms[texts[0]] = texts;
			}
		}
	}
}
