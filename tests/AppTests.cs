using Android.App;
using Android.Content;
using Android.OS;
using pritefen;
using System.Collections.Generic;
using Xunit;
using static pritefen.PermissionUtility;
using static pritefen.PermissionUtility.PermissionUtilityResponse;

public class AppTests
{
    [Fact]
    public void CheckPermissionAnswersInOrder()
    {
        const string camera = "android.permission.CAMERA";
        var activity = new Activity();
        var answers = new List<PermissionUtilityResponse>();
        CheckPermission(activity, camera, answers.Add);
        CheckPermission(activity, camera, answers.Add);
        Context.Refused.Add(camera);
        CheckPermission(activity, camera, answers.Add);
        Context.Granted.Add(camera);
        CheckPermission(activity, camera, answers.Add);
        Assert.Equal(new[] { PermissionAsk, PermissionDisabled, PreviouslyDenied, PermissionGranted }, answers);

        Build.VERSION.SdkInt = (BuildVersionCodes)22;
        Assert.False(ShouldAskPermission());
        Build.VERSION.SdkInt = BuildVersionCodes.M;
    }
}
