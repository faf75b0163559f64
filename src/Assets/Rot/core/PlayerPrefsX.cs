using System;
using System.Text;
using UnityEngine;

// PlayerPrefs with booleans, the game's keys, and strings scrambled with the device's private key.
public static class PlayerPrefsX
{
	public const string USER_NAME = "USER_NAME";
	public const string LOGIN_MODE = "LOGIN_MODE";
	public const string TERM_OF_SERVICE = "TERM_OF_SERVICE";
	public const string SPECIAL_TREASURE_SKIP_TIME = "SPECIAL_TREASURE_SKIP_TIME";

	static string privateKey = string.Empty;

	public static void SetPrivateKey(string key)
	{
		privateKey = key ?? string.Empty;
	}

	public static bool GetBool(string key, bool defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, Scramble(value));
	}

	public static string GetString(string key, string defaultValue)
	{
		string value = PlayerPrefs.GetString(key, null);
		if (value == null)
		{
			return defaultValue;
		}
		if (value.Length == 0 || privateKey.Length == 0)
		{
			return value;
		}
		try
		{
			byte[] bytes = Convert.FromBase64String(value);
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] ^= (byte)privateKey[i % privateKey.Length];
			}
			return Encoding.UTF8.GetString(bytes);
		}
		catch (FormatException)
		{
			return value;
		}
	}

	static string Scramble(string value)
	{
		if (string.IsNullOrEmpty(value) || privateKey.Length == 0)
		{
			return value;
		}
		byte[] bytes = Encoding.UTF8.GetBytes(value);
		for (int i = 0; i < bytes.Length; i++)
		{
			bytes[i] ^= (byte)privateKey[i % privateKey.Length];
		}
		return Convert.ToBase64String(bytes);
	}
}
