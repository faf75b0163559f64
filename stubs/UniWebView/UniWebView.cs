// Stand-in for UniWebView (in-game web view for Unity): there is no browser here, so Load reports a failed load to OnLoadComplete; Show and Hide keep the shown state.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
	public delegate UniWebViewEdgeInsets InsetsForScreenOrientationDelegate(UniWebView webView, UniWebViewOrientation orientation);

	public event LoadCompleteDelegate OnLoadComplete;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;
	public event InsetsForScreenOrientationDelegate InsetsForScreenOreitation;

	public string url;

	bool shown;

	public void Load()
	{
		if (OnLoadComplete != null) OnLoadComplete(this, false, "No web view on this platform: " + url);
	}

	public void Show()
	{
		shown = true;
	}

	public void Hide()
	{
		shown = false;
	}
}

public class UniWebViewEdgeInsets
{
	public int top, left, bottom, right;

	public UniWebViewEdgeInsets(int top, int left, int bottom, int right)
	{
		this.top = top;
		this.left = left;
		this.bottom = bottom;
		this.right = right;
	}
}

public enum UniWebViewOrientation
{
	Portrait,
	LandScape
}
