// Stand-ins for services that are not rebuilt: connectivity (the plugin and ConnectivityManager) answers connected
// and calls no network; the media player plays nothing; Uri holds its text.
using System.Threading.Tasks;
using Android.Content;
using StandIn;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Abstractions.IConnectivity Current { get; } = new Connected();

        sealed class Connected : Abstractions.IConnectivity
        {
            public bool IsConnected => true;
            public Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000) => Task.FromResult(true);
        }
    }
}

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        /// <summary>Null where the raw resource is missing, as Android answers.</summary>
        public static MediaPlayer Create(Context context, int resid)
            => AppRes.Open("raw/" + AppRes.NameOf(resid) + ".mp3") is System.IO.Stream s ? new MediaPlayer() : null;
        public bool Looping { get; set; }
        public bool IsPlaying { get; private set; }
        public void SetVolume(float left, float right) { }
        public void Start() => IsPlaying = true;
        public void Stop() => IsPlaying = false;
        /// <summary>
        /// Only stops: Start afterwards plays again, where Android throws once the player is
        /// released.
        /// </summary>
        public void Release() => IsPlaying = false;
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
    }

    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}
