/*
 * Draws one vertical line on a SkiaSharp canvas view, placed by public properties rather than by
 * the view's size. The properties are plain auto-properties, so changing them does not repaint the
 * view by itself. They should be set before the view paints.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Android;
using Microcharts;
using Java.Util.Concurrent.Locks;

namespace Microcharts.Droid
{
	public class FixedVerticalBar : SKCanvasView {

		public int VerticalBarX { get; set; }
		public int VerticalBarStartY { get; set; }
		public int VerticalBarEndY { get; set; }
		public int StrokeWidth { get; set; }

		public SKColor StrokeColor { get; set; }

		public FixedVerticalBar(Context context) : base(context) {
			this.PaintSurface += OnPaintCanvas;
		}

		public FixedVerticalBar(Context context, IAttributeSet attributes) : base(context, attributes) {
			this.PaintSurface += OnPaintCanvas;
		}

		public FixedVerticalBar(Context context, IAttributeSet attributes, int defStyleAtt) : base(context, attributes, defStyleAtt) {
			this.PaintSurface += OnPaintCanvas;
		}

		public FixedVerticalBar(IntPtr ptr, Android.Runtime.JniHandleOwnership jni) : base(ptr, jni) {
			this.PaintSurface += OnPaintCanvas;
		}



		private void OnPaintCanvas(object sender, SKPaintSurfaceEventArgs e) {
			// Width and height are passed through, but the line's position comes only from the
			// properties.
			DrawVerticalBar(e.Surface.Canvas, e.Info.Width, e.Info.Height);
		}

		//draws the bar
		private void DrawVerticalBar(SKCanvas canvas, int width, int height) {

			// The canvas state is restored when drawing finishes, so paint settings don't leak to
			// later drawing.
			using (new SKAutoCanvasRestore(canvas)) {
			
				using (var paint = new SKPaint()) { //set paint properties
					
					paint.IsAntialias = true;
					paint.Color = StrokeColor; 
					paint.IsStroke = false;
					// The line extends 20 px past both ends; for example, StartY 100 and EndY 300
					// draw from y 80 to y 320 at VerticalBarX.
					paint.StrokeWidth = StrokeWidth;

					// draw the vertical line
               
					canvas.DrawLine(VerticalBarX, (VerticalBarStartY - 20), VerticalBarX, (VerticalBarEndY + 20), paint);
					
				}
			}
		}
	}
}
