/*
 * Stores a chosen language code in the default shared preferences and applies it as the default
 * locale and resource configuration. OnAttach reads the stored code, falling back to the device
 * language or a given default. It passes the code to SetLocale, which saves it again and picks an
 * update path by API level.
 */
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Preferences;
using Java.Util;

public class LanguageSettings
{
    private const string SELECTED_LANGUAGE = "Locale.Helper.Selected.Language";

    public static Context OnAttach(Context context)
    {
        var lang = GetPersistedData(context, Locale.Default.Language);

        return SetLocale(context, lang);
    }

    public static Context OnAttach(Context context, string defaultLanguage)
    {
        var lang = GetPersistedData(context, defaultLanguage);

        return SetLocale(context, lang);
    }

    public static string GetLanguage(Context context)
    {
        return GetPersistedData(context, Locale.Default.Language);
    }

    public static Context SetLocale(Context context, string language)
    {
        Persist(context, language);

        // From Android N (API 24) a new configuration context is returned, and callers must use it
        // instead of the one they passed in. Older versions update the given context's resources
        // in place and return that same context.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
        {
            return UpdateResources(context, language);
        }

        return UpdateResourcesLegacy(context, language);
    }

    private static string GetPersistedData(Android.Content.Context context, string defaultLanguage)
    {
        ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(context);
        // If nothing has been stored, the default argument is returned, for example the device
        // language "en".
        return preferences.GetString(SELECTED_LANGUAGE, defaultLanguage);
    }

    private static void Persist(Context context, string language)
    {
        var preferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = preferences.Edit();

        editor.PutString(SELECTED_LANGUAGE, language);
        editor.Apply();
    }

    private static Context UpdateResources(Context context, string language)
    {
        var locale = new Locale(language);
        // Setting Locale.Default changes the default for the whole process, not just for the
        // returned context.
        Locale.Default = locale;

        var config = context.Resources.Configuration;
        config.Locale = locale;

        return context.CreateConfigurationContext(config);
    }

    private static Context UpdateResourcesLegacy(Context context, string language)
    {
        var locale = new Locale(language);
        Locale.Default = locale;

        var resources = context.Resources;
        var configuration = resources.Configuration;
        configuration.Locale = locale;

        resources.UpdateConfiguration(configuration, resources.DisplayMetrics);

        return context;
    }


}
