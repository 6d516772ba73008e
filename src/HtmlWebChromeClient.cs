/*
 * Replaces the WebView's built-in JavaScript alert, confirm and prompt boxes with AlertDialogs
 * built on the given activity. Every dialog is non-cancelable, so the page's waiting call is
 * answered only when a button is pressed. Each handler shows its dialog and returns true, telling
 * the WebView the answer will come later through the JsResult. Console messages keep the default
 * handling.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;

namespace pritefen
{
    public class HtmlWebChromeClient : WebChromeClient
    {

        /// <summary>
        /// Every dialog is built on this activity, which is stored at construction.
        /// </summary>
        Activity m_activity;
        public HtmlWebChromeClient(Activity activity)
        {
            m_activity = activity;
        }

        public override bool OnJsAlert(Android.Webkit.WebView view, string url, string message, Android.Webkit.JsResult result)
        {
            // Because the dialog cannot be cancelled, OK is the only way out, and confirming the
            // result lets the page's alert() call return.
            new AlertDialog.Builder(m_activity).SetTitle("NorsariaOutlet").SetMessage(message).SetCancelable(false).SetPositiveButton(global::Android.Resource.String.Ok, (a, b) =>
            {
                result.Confirm();
            }).Create().Show();

            // Returning true marks the event as handled, so the WebView shows no box of its own.
            return true;
        }

        public override bool OnJsPrompt(Android.Webkit.WebView view, string url, string message, string defaultValue, Android.Webkit.JsPromptResult result)
        {
            // The field starts with the page's default value, as the built-in prompt box does.
            var et = new Android.Widget.EditText(m_activity) { Text = defaultValue };

            new AlertDialog.Builder(m_activity).SetTitle("NorsariaOutlet").SetView(et).SetMessage(message).SetCancelable(false)
                .SetPositiveButton(global::Android.Resource.String.Ok, (a, b) =>
                {
                    // The edited text becomes the return value of the page's prompt() call, while
                    // Cancel makes that call return null.
                    result.Confirm(et.Text);
                })
                .SetNegativeButton(global::Android.Resource.String.Cancel, (a, b) =>
                {
                    result.Cancel();
                })
             .Create().Show();

            return true;
        }


        public override bool OnJsConfirm(Android.Webkit.WebView view, string url, string message, Android.Webkit.JsResult result)
        {
            new AlertDialog.Builder(m_activity).SetTitle("NorsariaOutlet").SetMessage(message).SetCancelable(false)
                .SetPositiveButton(global::Android.Resource.String.Ok, (a, b) =>
                {
                    // OK makes the page's confirm() return true, and Cancel makes it return false.
                    result.Confirm();
                })
                .SetNegativeButton(global::Android.Resource.String.Cancel, (a, b) =>
                {
                    result.Cancel();
                })
             .Create().Show();

            return true;
        }

        public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            return base.OnConsoleMessage(consoleMessage);
        }
    }

}
