// Stand-in for SkiaSharp's Android canvas view, which isn't served here: it paints into an
// off-screen bitmap that Layout gives it, where Android's view system would give a window.
using System;
using Android.Content;
using Android.Util;

namespace SkiaSharp.Views.Android
{
	public class SKPaintSurfaceEventArgs : EventArgs {

		public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info) {
			Surface = surface;
			Info = info;
		}

		public SKSurface Surface { get; }

		public SKImageInfo Info { get; }
	}

	public class SKCanvasView {

		public SKCanvasView(Context context) {
			Context = context;
		}

		public SKCanvasView(Context context, IAttributeSet attributes) : this(context) { }

		public SKCanvasView(Context context, IAttributeSet attributes, int defStyleAtt) : this(context) { }

		// No Java object stands behind the view here, so it takes the application's context.
		public SKCanvasView(IntPtr ptr, global::Android.Runtime.JniHandleOwnership jni) : this(global::Android.App.Application.Context) { }

		public Context Context { get; }

		// What the view has drawn; null until it is laid out.
		public SKBitmap Bitmap { get; private set; }

		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		// Gives the view its size and paints it, as Android's layout pass would.
		public void Layout(int width, int height) {
			Bitmap = new SKBitmap(width, height);
			Invalidate();
		}

		// Repaints at once; before the view has a size there is nothing to paint.
		public void Invalidate() {
			if (Bitmap == null)
				return;
			using (var surface = SKSurface.Create(Bitmap.Info, Bitmap.GetPixels(), Bitmap.RowBytes)) {
				PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, Bitmap.Info));
			}
		}
	}
}
