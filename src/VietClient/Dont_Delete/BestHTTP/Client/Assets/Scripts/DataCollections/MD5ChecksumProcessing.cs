using UnityEngine;

public class MD5ChecksumProcessing : IBaseChecksumProcessing
{
	public string processData (string dataBeProcessed)
	{
		return Utils.MD5(dataBeProcessed);
	}
}
