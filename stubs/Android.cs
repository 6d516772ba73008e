// Plain stand-in for the Android host (Mono.Android and the support library).
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using System;
using System.Collections.Generic;

namespace Android
{
    public class Resource
    {
        public class String
        {
            public const int Ok = 17039370, Cancel = 17039360;
        }
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public bool MainLauncher;
    }

    public class Activity : Context
    {
        public View ContentView;
        public void PerformCreate() => OnCreate(null);
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        public void SetContentView(View view) => ContentView = view;
        /// <summary>
        /// Returns true just for permissions added to Refused, where Android instead decides from
        /// the user's earlier answers to the permission request.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => Refused.Contains(permission);
    }

    public class AlertDialog
    {
        public static AlertDialog Shown;
        public View View;
        public bool Cancelable = true;
        string m_title, m_message;
        Dictionary<int, EventHandler<DialogClickEventArgs>> m_buttons = new();

        public void Show()
        {
            Shown = this;
            Console.WriteLine($"{m_title}: {m_message}" + (View is Widget.EditText field ? $" [{field.Text}]" : ""));
        }

        public void Tap(int text)
        {
            if (m_buttons.TryGetValue(text, out var handler))
            {
                Shown = null;
                handler(this, new DialogClickEventArgs());
            }
        }

        public class Builder : AlertDialog
        {
            public Builder(Context context) { }
            public Builder SetTitle(string title) { m_title = title; return this; }
            public Builder SetMessage(string message) { m_message = message; return this; }
            public Builder SetCancelable(bool cancelable) { Cancelable = cancelable; return this; }
            public Builder SetView(View view) { View = view; return this; }
            public Builder SetPositiveButton(int text, EventHandler<DialogClickEventArgs> handler) { m_buttons[text] = handler; return this; }
            /// <summary>
            /// Stores the handler in the same table as positive buttons, keyed by text id, so two
            /// buttons with one text overwrite each other; Android keeps them as separate buttons.
            /// </summary>
            public Builder SetNegativeButton(int text, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton(text, handler);
            public AlertDialog Create() => this;
        }
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private }

    public class DialogClickEventArgs { }

    public class Context
    {
        public static HashSet<string> Granted = new(), Refused = new();
        public SharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => new(name);
    }

    public class SharedPreferences(string name)
    {
        /// <summary>
        /// Values live in a static in-memory table and are never written to disk, unlike Android,
        /// where preferences persist across app restarts.
        /// </summary>
        static Dictionary<(string, string), bool> s_values = new();
        public bool GetBoolean(string key, bool defValue) => s_values.GetValueOrDefault((name, key), defValue);
        public SharedPreferences Edit() => this;
        public SharedPreferences PutBoolean(string key, bool value) { s_values[(name, key)] = value; return this; }
        public void Apply() { }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0, Denied = -1 }
}

namespace Android.Graphics
{
    public class Color { }
}

namespace Android.OS
{
    public class Bundle { }

    public enum BuildVersionCodes { M = 23 }

    public class Build
    {
        public class VERSION
        {
            public static BuildVersionCodes SdkInt = BuildVersionCodes.M;
        }
    }
}

namespace Android.Runtime
{
    public class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Support.V4.App
{
    public class ActivityCompat { }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) =>
            Context.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
    }
}

namespace Android.Support.V4.View
{
    public class ViewPager { }
}

namespace Android.Views
{
    public class View
    {
        public View(Context context) { }
    }
}

namespace Android.Widget
{
    public class EditText(Context context) : View(context)
    {
        public string Text;
    }
}

namespace Android.Webkit
{
    public class WebSettings
    {
        public bool JavaScriptEnabled;
    }

    public class WebView(Context context) : View(context)
    {
        public WebSettings Settings = new();
        public WebChromeClient ChromeClient;
        public string Url;
        public void SetWebChromeClient(WebChromeClient client) => ChromeClient = client;
        /// <summary>
        /// Only records the address; unlike Android, no page is fetched or run.
        /// </summary>
        public void LoadUrl(string url) => Url = url;
    }

    public class WebChromeClient
    {
        public virtual bool OnJsAlert(WebView view, string url, string message, JsResult result) => false;
        public virtual bool OnJsConfirm(WebView view, string url, string message, JsResult result) => false;
        public virtual bool OnJsPrompt(WebView view, string url, string message, string defaultValue, JsPromptResult result) => false;
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
    }

    public class ConsoleMessage { }

    public class JsResult
    {
        protected void Give(string answer) => Console.WriteLine("page gets: " + answer);
        public void Confirm() => Give("true");
        public void Cancel() => Give(this is JsPromptResult ? "null" : "false");
    }

    public class JsPromptResult : JsResult
    {
        public void Confirm(string text) => Give($"\"{text}\"");
    }
}
