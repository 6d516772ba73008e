/*
 * Runs the stub device's top-level loop over scripted input and compares everything it prints,
 * covering page dialogs, console messages, permission checks and the first screen. SDK level,
 * granted and refused permissions, stored preferences and the shown dialog are static, so they
 * carry over from one run to the next.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using pritefen;
using System;
using System.IO;
using Xunit;

public class AppTests
{
    [Theory]
    [InlineData("confirm A\nback\ncancel\nconfirm B\nok\n", "NorsariaOutlet: A\npage gets: false\nNorsariaOutlet: B\npage gets: true\n")]
    [InlineData("prompt C|1\nAda\nok\nprompt D\nback\ncancel\n", "NorsariaOutlet: C [1]\npage gets: \"Ada\"\nNorsariaOutlet: D []\npage gets: null\n")]
    [InlineData("console hi\n", "console: hi\n")]
    [InlineData("check P\ncheck P\nrefuse P\ncheck P\ngrant P\ncheck P\n",
        "PermissionAsk\nPermissionDisabled\nPreviouslyDenied\nPermissionGranted\n")]
    [InlineData("check Q\n", "PermissionGranted\n", BuildVersionCodes.M - 1)]
    public void DeviceShowsWhatThePageAndUserGet(string lines, string screen, BuildVersionCodes api = BuildVersionCodes.M)
    {
        Build.VERSION.SdkInt = api;
        var output = new StringWriter();
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        // Invokes the assembly's entry point, which reads lines until the input ends.
        typeof(MainActivity).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        Assert.Equal(screen, output.ToString());
    }

    [Fact]
    public void AlertCannotBeCancelledAndWaitsForOk()
    {
        // Cancel taps no handler here, so the dialog stays in AlertDialog.Shown, and the next
        // run's ok reaches it.
        DeviceShowsWhatThePageAndUserGet("alert Saved\ncancel\n", "NorsariaOutlet: Saved\n");
        Assert.False(AlertDialog.Shown.Cancelable);
        DeviceShowsWhatThePageAndUserGet("ok\n", "page gets: true\n");
    }

    [Fact]
    public void StartOpensStorePageWithScriptOn()
    {
        var activity = new MainActivity();
        activity.PerformCreate();
        var web = (WebView)activity.ContentView;
        Assert.True(web.Settings.JavaScriptEnabled);
        Assert.StartsWith("https://", web.Url);
    }
}
