/*
 * Reads and writes named boolean flags in the app's private preferences store. It opens the store
 * again on every call, so nothing is cached between calls.
 */
using Android.Content;

namespace pritefen
{
    public class Data
    {
        const string PreferencesName = "pritefen";

        public static bool GetBool(string key, Context context, bool defaultValue)
        {
            return context.GetSharedPreferences(PreferencesName, FileCreationMode.Private).GetBoolean(key, defaultValue);
        }

        public static void SetBool(string key, bool value, Context context)
        {
            context.GetSharedPreferences(PreferencesName, FileCreationMode.Private).Edit().PutBoolean(key, value).Apply();
        }
    }
}
