/*
 * Decodes a server notice about the outcome of an API call. The source command and the status code
 * arrive as enum member names and are parsed into CmdId and StatusCode, while additionalData is
 * kept as text. ToString formats all three into one line.
 */
using System;
using Sfs2X.Entities.Data;
using core.drataTo.Network;

public class RecNotifyApiStatus : BaseRec
{
	public CmdId sourceApi;
	public StatusCode statusCode;
	public string additionalData;

	public RecNotifyApiStatus(ISFSObject obj) : base(obj)
    {
		// Enum.Parse needs a member name that matches exactly; an unknown or null name throws, so
		// the constructor fails rather than producing a default value.
		this.sourceApi = (CmdId)Enum.Parse(typeof(CmdId), obj.GetUtfString("sourceApi"));
		this.statusCode = (StatusCode)Enum.Parse(typeof(StatusCode), obj.GetUtfString("statusCode"));
		this.additionalData = obj.GetUtfString("additionalData");

		// Null additionalData is replaced with an empty string, so later users can call string
		// methods on it without a null check.
		if (this.additionalData == null)
		{
			this.additionalData = string.Empty;
		}
	}

	public override string ToString()
	{
		return string.Format("[RecNotifyApiStatus: sourceApi={0}, statusCode={1}, additionalData={2}]", sourceApi, statusCode, additionalData);

	}
}
