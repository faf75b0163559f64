// Stand-in for the Yoyo sign-in service's requests: the account server is not part of this build, so every request
// is refused through its failure callback and the game takes its own "can't connect" path.
using System;
using rot.main.login;

public class YoyoLoginRequest
{
	string userName;
	LoginType type;
	Action<string> success;
	Action<string> failure;

	public YoyoLoginRequest withUserName(string name) { userName = name; return this; }
	public YoyoLoginRequest withType(LoginType loginType) { type = loginType; return this; }
	public YoyoLoginRequest withToken(string token) { return this; }
	public YoyoLoginRequest withSuccessCallback(Action<string> callback) { success = callback; return this; }
	public YoyoLoginRequest withFailureCallback(Action<string> callback) { failure = callback; return this; }

	public void act()
	{
		if (failure != null) failure("{\"error\":1,\"message\":\"sign-in service unavailable for " + type + " " + userName + "\"}");
	}
}

public class YoyoBindRequest
{
	int userId;
	LoginType type;
	Action<string> success;
	Action<string> failure;

	public void withUserId(int id) { userId = id; }
	public void withType(LoginType loginType) { type = loginType; }
	public void withToken(string yoyoToken, string socialToken) { }
	public void withSuccessCallback(Action<string> callback) { success = callback; }
	public void withFailureCallback(Action<string> callback) { failure = callback; }

	public void act()
	{
		if (failure != null) failure("sign-in service unavailable: cannot bind user " + userId + " to " + type);
	}
}

// The sign-in service's answer to a bind request.
public class YoYoBindingResponse
{
	public int error;
	public string message;
}
