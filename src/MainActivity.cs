/*
 * Launcher screen that is just a full-window WebView. The WebView opens the store site with
 * JavaScript on and hands the page's alert, confirm and prompt calls to HtmlWebChromeClient.
 */
using Android.App;
using Android.OS;
using Android.Webkit;

namespace pritefen
{
    [Activity(MainLauncher = true)]
    public class MainActivity : Activity
    {
        const string StoreUrl = "https://norsariaoutlet.com/";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var webView = new WebView(this);
            webView.Settings.JavaScriptEnabled = true;
            // The client is set before loading, so dialogs from the first page already reach it.
            webView.SetWebChromeClient(new HtmlWebChromeClient(this));
            SetContentView(webView);
            webView.LoadUrl(StoreUrl);
        }
    }
}
