namespace Consts
{
	// The error field of the web service's answers (the app config fetched at start-up).
	public enum ResponseResult
	{
		SUCCESS = 0,
		UNKNOWN_ERROR = 1
	}
}
