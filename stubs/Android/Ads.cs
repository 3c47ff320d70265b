// Stand-in for Android.Gms.Ads (Google Mobile Ads): an interstitial keeps its unit id, and loads and shows nothing.
using Android.Content;

namespace Android.Gms.Ads
{
    public class AdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context) { }
        public string AdUnitId { get; set; }
        public void LoadAd(AdRequest request) { }
    }
}
