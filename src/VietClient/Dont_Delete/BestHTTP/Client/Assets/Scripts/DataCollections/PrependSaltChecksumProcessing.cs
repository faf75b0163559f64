/*
 * A checksum step that returns its input with the fixed SALT string appended after it.
 */
using rot.core.base_logic;
using UnityEngine;
public class PrependSaltChecksumProcessing: IBaseChecksumProcessing
{
	private static string SALT = "SALT_PLACEHOLDER";

	public string processData (string dataBeProcessed)
	{
		return dataBeProcessed + SALT;
	}
}
