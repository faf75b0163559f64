/*
 * Wraps a UniWebView component on a given GameObject as a popup. The constructor reuses or adds
 * the component and hooks its load, inset and close events. Open loads a URL, and the view is
 * shown only after a successful load. Callers learn about progress through the three callbacks
 * passed in.
 */
using UnityEngine;

public class WebPopup
{
    private UniWebView _webView;
    private System.Action onLoadComplete = () => { };
    private System.Action onStartLoad = () => { };
    private System.Action onClose = () => { };
    private UniWebViewEdgeInsets inset = new UniWebViewEdgeInsets(0, 0, 0, 0);
    private GameObject gameObject;
    private string url = string.Empty;

    public WebPopup(GameObject o, UniWebViewEdgeInsets insets, System.Action onStartLoad, System.Action onLoadComlete, System.Action onClose)
    {
        gameObject = o;
        onLoadComplete = onLoadComlete;
        this.onStartLoad = onStartLoad;
        // The passed callbacks replace the no-op defaults, so a null argument throws when that
        // event fires.
        this.onClose = onClose;
        this.inset = insets;
        _webView = o.GetComponent<UniWebView>();
        if (_webView == null)
        {
            _webView = gameObject.AddComponent<UniWebView>();
        }
        _webView.OnLoadComplete += OnLoadComplete;
        _webView.InsetsForScreenOreitation += InsetsForScreenOreitation;
        _webView.OnWebViewShouldClose += WebViewOnOnWebViewShouldClose;
        // The url field keeps its initial empty value, so the view gets its real address only from
        // Open.
        _webView.url = Url();
    }

    private bool WebViewOnOnWebViewShouldClose(UniWebView webView)
    {
        // Do something, return true to let UniWebView to close the webview.
        // e.g. Diaplay message box with some information, to let user make a confirm choice.
        // Return false here.
        return false;
    }

    public void Open(string url)
    {
        _webView.url = url;

        // onStartLoad runs before Load starts.
        onStartLoad();
        _webView.Load();
    }

    public void Close()
    {
        // Hiding keeps the component, so the same web view serves the next Open.
        _webView.Hide();
    }

    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        // Runs on failure as well as on success, before the view is shown.
        onLoadComplete();
        if (success)
        {
            webView.Show();
        }
        else
        {
            DLog.Log("Something wrong in webview loading: " + errorMessage);
        }
    }

    private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
    {
        // The same insets are used for every orientation.
        return inset;
    }

    private string Url()
    {
        return url;
    }
}
