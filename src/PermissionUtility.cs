/*
 * Decides whether a runtime permission still has to be requested and reports one of four outcomes
 * through a callback. Below Android 6.0, every permission counts as granted. Otherwise, an
 * ungranted permission is classed by whether the system asks for a rationale, and then by a stored
 * per-permission flag that lets only the first plain request through.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using System;
using static Android.Support.V4.View.ViewPager;

namespace pritefen
{
    public class PermissionUtility
    {
        public enum PermissionUtilityResponse
        {
            PreviouslyDenied, PermissionAsk, PermissionDisabled, PermissionGranted
        };

        public static bool ShouldAskPermission()
        {
            // M is API level 23, the first level with runtime permission requests.
            return Build.VERSION.SdkInt >= BuildVersionCodes.M;
        }

        public static bool ShouldAskPermission(Context context, string permission)
        {
            if (ShouldAskPermission())
            {
                Permission permissionResult = ContextCompat.CheckSelfPermission(context, permission);
                if (permissionResult != Permission.Granted)
                {
                    return true;
                }
            }
            return false;
        }

        public static void CheckPermission(Activity context, string permission, Action<PermissionUtilityResponse> result)
        {
            if (ShouldAskPermission(context, permission))
            {
                // This is true after the user has denied the permission once without blocking
                // further requests.
                if (context.ShouldShowRequestPermissionRationale(permission))
                {
                    result(PermissionUtilityResponse.PreviouslyDenied);
                }
                else
                {
                    // The flag is keyed by the permission name, with true passed as the fallback,
                    // so the first check reports PermissionAsk. The flag is cleared at once, so
                    // every later check that reaches here reports PermissionDisabled.
                    if (Data.GetBool(permission, context, true))
                    {
                        Data.SetBool(permission, false, context);
                        result(PermissionUtilityResponse.PermissionAsk);
                    }
                    else
                    {
                        result(PermissionUtilityResponse.PermissionDisabled);
                    }
                }
            }
            else
            {
                result(PermissionUtilityResponse.PermissionGranted);
            }
        }
    }
}
