// Stand-in device: starts MainActivity as Android would, then plays the page and the user from stdin.
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using pritefen;
using static Android.Resource.String;
using static System.Console;

var activity = new MainActivity();
activity.PerformCreate();
var web = (WebView)activity.ContentView;
var client = web.ChromeClient;
for (string line; (line = ReadLine()) != null;)
{
    if (AlertDialog.Shown is AlertDialog dialog)
    {
        if (line == "back")
        {
            AlertDialog.Shown = dialog.Cancelable ? null : dialog;
        }
        else if (line is "ok" or "cancel")
        {
            dialog.Tap(line == "ok" ? Ok : Cancel);
        }
        else if (dialog.View is EditText field)
        {
            field.Text = line;
        }
        continue;
    }
    string[] word = [.. line.Split(' ', 2), ""], page = [.. word[1].Split('|', 2), ""];
    var text = word[1];
    if (word[0] == "console" && !client.OnConsoleMessage(new ConsoleMessage()))
    {
        WriteLine("console: " + text);
    }
    if (word[0] == "check")
    {
        PermissionUtility.CheckPermission(activity, text, answer => WriteLine(answer));
    }
    _ = word[0] switch
    {
        "alert" => client.OnJsAlert(web, web.Url, text, new JsResult()),
        "confirm" => client.OnJsConfirm(web, web.Url, text, new JsResult()),
        "prompt" => client.OnJsPrompt(web, web.Url, page[0], page[1], new JsPromptResult()),
        "grant" => Context.Granted.Add(text),
        "refuse" => Context.Refused.Add(text),
        _ => false
    };
}
