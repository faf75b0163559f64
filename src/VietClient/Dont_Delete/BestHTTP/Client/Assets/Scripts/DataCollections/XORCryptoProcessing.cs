/*
 * A symmetric crypto step that XORs each byte with a repeating key, so applying it twice restores
 * the input.
 */
using rot.core.base_logic;
using System.Text;
using UnityEngine;

public class XORCryptoProcessing : IBaseCryptoProcessing
{
	private static string KEY = "KEY_PLACEHOLDER";

	public byte[] processData (byte[] dataBeProcessed)
	{ 
		byte[] key = Utils.GetBytes (KEY);	
		byte[] resultData = new byte[dataBeProcessed.Length];
	
		for (var i = 0; i < dataBeProcessed.Length; i++) {
			// The key index wraps with a modulo, so with a 3-byte key, byte 5 uses key[2].
			resultData [i] = (byte)((int)dataBeProcessed [i] ^ (int)key [i % key.Length]);
		}
		return resultData;
	}
}
