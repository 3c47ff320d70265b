/*
 * Checks whether the device reports an active network, and shows a long "no internet" toast when
 * it does not, so callers get the user message as a side effect of the check.
 */
using Android.Content;
using Android.Net;
using Android.Util;
using Android.Widget;
using System;

namespace LorreNo.Connectivity
{
    public class CheckNetwork
    {
        static readonly string TAG = typeof(CheckNetwork).Name;
        Context context;

        public static bool isInternetAvailable(Context context)
        {
            ConnectivityManager cm = (ConnectivityManager)context
                .GetSystemService(Context.ConnectivityService);

            NetworkInfo networkInfo = cm.ActiveNetworkInfo;

            // A null ActiveNetworkInfo means no default network is active, which is the only case
            // that yields false.
            if (networkInfo == null)
            {
                var Toast3 = Toast.MakeText(context, Resource.String.no_internet_message, ToastLength.Long);
                Toast3.Show();
                return false;
            }
            else
            {
                var IsConnected = networkInfo.IsConnected;

                return true;
            }
        }
    }
}
