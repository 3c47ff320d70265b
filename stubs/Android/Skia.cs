// Stand-in for SkiaSharp.Views.Android: the canvas view raises PaintSurface on a SkiaSharp surface of
// fixed size when it is drawn, and saves what was painted as a PNG.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using SkiaSharp;
using StandIn;

namespace SkiaSharp.Views.Android
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info) { Surface = surface; Info = info; }
        public SKSurface Surface { get; }
        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        public const int Width = 1080, Height = 1080;
        bool framePending;
        public SKCanvasView(Context context) : base(context) { ScheduleFrame(); }
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public override ViewStates Visibility { get => base.Visibility; set { base.Visibility = value; ScheduleFrame(); } }

        /// <summary>Asks for a new frame: the view is drawn on the UI thread's next turn.</summary>
        public override void Invalidate() => ScheduleFrame();

        /// <summary>As Android's next frame: the view is drawn once the work in hand is done, if it is
        /// then shown on the current screen or one of its dialogs.</summary>
        void ScheduleFrame()
        {
            if (framePending || Host.Loop == null) return;
            framePending = true;
            Host.Loop.Post(() =>
            {
                framePending = false;
                if (IsShown && Host.Current is Activity a && (RootView == a.ContentView || a.Dialogs.Any(d => d.View == RootView))) Draw();
            });
        }

        /// <summary>Paints a new surface and saves it under the app's data.</summary>
        void Draw()
        {
            var info = new SKImageInfo(Width, Height);
            using var surface = SKSurface.Create(info);
            PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            var dir = Path.Combine(Host.DataDir, "canvas");
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, (AppRes.NameOf(Id) ?? "canvas") + ".png");
            using (var image = surface.Snapshot())
            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
            using (var stream = File.Create(file))
                data.SaveTo(stream);
            Host.Print("[canvas] " + file);
        }
    }
}
