using System;
using rot.main.login;

public class BindGameAccountToSocialParameter
{
	public LoginType type;
	public bool authentiace;
	public Action successCB;
	public Action<string> errorCB;

	public BindGameAccountToSocialParameter(LoginType type, bool authentiace, Action successCB, Action<string> errorCB)
	{
		this.type = type;
		this.authentiace = authentiace;
		this.successCB = successCB;
		this.errorCB = errorCB;
	}
}
