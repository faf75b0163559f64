/*
 * A checksum step that replaces its input string with the Utils.MD5 result for that string.
 */
using rot.core.base_logic;
using UnityEngine;

public class MD5ChecksumProcessing : IBaseChecksumProcessing
{
	public string processData (string dataBeProcessed)
	{
		return Utils.MD5(dataBeProcessed);
	}
}
