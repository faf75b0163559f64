// Stand-in for the NGUI UI plug-in: Localization, the key -> text table read from the game's CSV ("KEY,Language1,Language2,...").
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
	static string[] mLanguages = new string[0];
	static readonly Dictionary<string, string[]> mDictionary = new Dictionary<string, string[]>();
	static int mLanguageIndex = -1;
	static string mLanguage;

	public static string[] knownLanguages { get { return mLanguages; } }

	// The column Get reads; chosen by name, kept in PlayerPrefs "Language" as NGUI does.
	public static string language
	{
		get
		{
			if (mLanguage == null) SelectLanguage(PlayerPrefs.GetString("Language", null));
			return mLanguage;
		}
		set
		{
			if (value == mLanguage) return;
			SelectLanguage(value);
			PlayerPrefs.SetString("Language", mLanguage ?? "");
		}
	}

	static void SelectLanguage(string name)
	{
		mLanguageIndex = -1;
		for (int i = 0; i < mLanguages.Length; i++)
			if (mLanguages[i] == name) mLanguageIndex = i;
		if (mLanguageIndex < 0 && mLanguages.Length > 0) mLanguageIndex = 0;
		mLanguage = mLanguageIndex >= 0 ? mLanguages[mLanguageIndex] : name;
	}

	public static bool LoadCSV(TextAsset asset, bool merge)
	{
		return asset != null && LoadCSV(asset.text, merge);
	}

	public static bool LoadCSV(byte[] bytes, bool merge)
	{
		return bytes != null && LoadCSV(Encoding.UTF8.GetString(bytes), merge);
	}

	// Reads the table; with merge the new rows join (and override) the ones already loaded.
	public static bool LoadCSV(string text, bool merge)
	{
		if (string.IsNullOrEmpty(text)) return false;
		if (text[0] == '\uFEFF') text = text.Substring(1);
		List<List<string>> rows = ParseCSV(text);
		if (rows.Count == 0 || rows[0].Count < 2 || rows[0][0].Trim() != "KEY") return false;
		List<string> header = rows[0];
		string[] langs = new string[header.Count - 1];
		for (int i = 1; i < header.Count; i++) langs[i - 1] = header[i].Trim();

		if (!merge || mLanguages.Length == 0)
		{
			if (!merge) mDictionary.Clear();
			if (mDictionary.Count == 0) mLanguages = langs;
		}
		int[] map = new int[langs.Length];
		for (int i = 0; i < langs.Length; i++)
		{
			map[i] = System.Array.IndexOf(mLanguages, langs[i]);
			if (map[i] < 0) map[i] = AddLanguage(langs[i]);
		}
		for (int r = 1; r < rows.Count; r++)
		{
			List<string> row = rows[r];
			if (row.Count == 0 || string.IsNullOrEmpty(row[0])) continue;
			string[] values;
			if (!mDictionary.TryGetValue(row[0], out values) || values.Length < mLanguages.Length)
			{
				string[] grown = new string[mLanguages.Length];
				if (values != null) values.CopyTo(grown, 0);
				values = grown;
			}
			for (int i = 0; i < langs.Length && i + 1 < row.Count; i++)
				values[map[i]] = row[i + 1].Replace("\\n", "\n");
			mDictionary[row[0]] = values;
		}
		SelectLanguage(mLanguage ?? PlayerPrefs.GetString("Language", null));
		return true;
	}

	static int AddLanguage(string name)
	{
		string[] grown = new string[mLanguages.Length + 1];
		mLanguages.CopyTo(grown, 0);
		grown[mLanguages.Length] = name;
		mLanguages = grown;
		return grown.Length - 1;
	}

	// Fields split by commas; a quoted field may hold commas, line breaks and doubled quotes.
	static List<List<string>> ParseCSV(string text)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false, any = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c != '"') field.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
				else quoted = false;
				continue;
			}
			if (c == '"' && field.Length == 0) { quoted = true; any = true; }
			else if (c == ',') { row.Add(field.ToString()); field.Length = 0; any = true; }
			else if (c == '\r' || c == '\n')
			{
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
				if (any || field.Length > 0) row.Add(field.ToString());
				if (row.Count > 0) rows.Add(row);
				row = new List<string>();
				field.Length = 0;
				any = false;
			}
			else { field.Append(c); any = true; }
		}
		if (any || field.Length > 0) row.Add(field.ToString());
		if (row.Count > 0) rows.Add(row);
		return rows;
	}

	// The text for key in the current language; the key itself when there is none.
	public static string Get(string key)
	{
		if (key == null) return null;
		string[] values;
		if (mLanguageIndex >= 0 && mDictionary.TryGetValue(key, out values) && mLanguageIndex < values.Length && !string.IsNullOrEmpty(values[mLanguageIndex]))
			return values[mLanguageIndex];
		return key;
	}
}
