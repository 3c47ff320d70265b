using Android.Widget;
using Android.App;
using Android.OS;
using Android.Util;
using Java.Lang;
using Android.Content;
using Plugin.InAppBilling;
using Android.Preferences;
using Android.Content.Res;
using Plugin.CurrentActivity;

namespace LorreNo
{
    /// <summary>
    /// Empty class; it holds no members, so nothing here touches the billing plugin.
    /// </summary>
    public class BillingService
    {

    }
}
