/*
 * Creates an interstitial ad tied to a context and an ad unit id. The extension method then sends
 * a default ad request so the ad starts loading and returns the same ad for chaining.
 */
using Android.App;
using Android.Content;
using Android.Gms.Ads;

namespace LorreNo
{
    public static class AdWrapper
    {
        public static InterstitialAd ConstructFullPageAdd(Context con, string UnitID)
        {
            InterstitialAd Ad = new InterstitialAd(con);
            Ad.AdUnitId = UnitID;
            return Ad;
        }

        public static InterstitialAd CustomBuild(this InterstitialAd ad)
        {
            // build the native object
            var builder = new AdRequest.Builder();

            // load it!

            ad.LoadAd(builder.Build());
            return ad;
        }
    } }
