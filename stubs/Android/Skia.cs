// Stand-in for SkiaSharp.Views.Android: the canvas view raises PaintSurface on a SkiaSharp surface of
// fixed size when it is drawn, and saves what was painted as a PNG.
using System;
using System.IO;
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
        public SKCanvasView(Context context) : base(context) { }
        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        /// <summary>Draws now: paints a new surface and saves it under the app's data.</summary>
        public override void Invalidate()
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
