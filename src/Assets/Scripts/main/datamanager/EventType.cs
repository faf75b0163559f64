namespace rot.main.datamanager
{
	// The data managers' own event kind, which files that also see UnityEngine.EventType alias by name
	// (CombineScrollInfoPopup). No file of this version reads a value of it.
	public enum EventType
	{
	}
}
