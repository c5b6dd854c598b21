/*
 * Draws a Microcharts chart inside an Android SkiaSharp canvas view. Every constructor hooks the
 * same paint handler, and assigning a different chart requests a redraw. On each paint, the device
 * locale's language code is mapped to a language value and stored on the chart. A font asset for
 * that language is then loaded into the chart, and the chart is drawn across the full surface.
 * Exceptions during painting or font loading are swallowed, so a failed font load leaves the
 * chart's previous FontFamily in place.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Util;
using Android.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Android;
using Microcharts;
using Java.Util.Concurrent.Locks;
using System.IO;
using Android.Graphics.Fonts;
using Microcharts.Shared.Helpers;

namespace Microcharts.Droid
{
	public class ChartView : SKCanvasView {

		private Microcharts.Chart chart;

		public ChartView(Context context) : base(context) {
			this.PaintSurface += OnPaintCanvas;
		}

		public ChartView(Context context, IAttributeSet attributes) : base(context, attributes) {
			this.PaintSurface += OnPaintCanvas;
		}

		public ChartView(Context context, IAttributeSet attributes, int defStyleAtt) : base(context, attributes, defStyleAtt) {
			this.PaintSurface += OnPaintCanvas;
		}

		public ChartView(IntPtr ptr, Android.Runtime.JniHandleOwnership jni) : base(ptr, jni) {
			this.PaintSurface += OnPaintCanvas;
		}

		public Microcharts.Chart Chart{
			get{ return chart;}
			set{
				// A reference comparison skips the redraw when the same chart is assigned again;
				// assigning null clears it, and later paints draw nothing.
				if (this.chart != value){
					this.chart = value;
					Invalidate();
				}
			}
		}

		private void OnPaintCanvas(object sender, SKPaintSurfaceEventArgs e) {	
			try {
				if (chart != null) {
					
					// The null-conditional chain yields null if any part of the configuration is
					// missing, and GetPhoneLanguage turns that into English.
					chart.PhoneLanguage = GetPhoneLanguage(Android.App.Application.Context?.Resources?.Configuration?.Locale?.Language?.ToLower());
					// The font is reloaded from assets on every paint, before Draw, so the chart
					// always draws with the typeface for the current language.
					SetChartFontFamily(chart.PhoneLanguage);
					chart.Draw(e.Surface.Canvas, e.Info.Width, e.Info.Height);
				}
			}
			catch { 
			}
		}

		private void SetChartFontFamily(Microcharts.Shared.Helpers.Language phoneLang) {

			var fontName = "regular.otf";
			// Any language without a case here, English included, keeps regular.otf.
			switch (phoneLang)
            {
				case Microcharts.Shared.Helpers.Language.Korean:
					fontName = "korean.otf";
					break;
				case Microcharts.Shared.Helpers.Language.Thai:
					fontName = "thai.ttf";
					break;
				case Microcharts.Shared.Helpers.Language.Japanese:
					fontName = "japanese.ttf";
					break;
			}
			

			try
			{
				// Note: The path is inside the module project's Assets folder, which is their
				// designated location. By default, the .otf file's Build Action should already
				//be set to "AndroidAsset".
				using (System.IO.Stream stream = Context.Assets.Open(fontName))
				{
					// The asset is copied into memory and rewound to position 0 so SKTypeface
					// reads it from the start, while the asset stream itself is closed by the
					// using block.
					var mem = new MemoryStream();
					stream.CopyTo(mem);
					mem.Flush();
					mem.Position = 0;
					chart.FontFamily = SKTypeface.FromStream(mem);
				}
			}
			catch (Exception)
			{
			}
		}

		//draws a 0 as x axis
		private void DrawScales(SKCanvas canvas, int width, int height) {

			using (new SKAutoCanvasRestore(canvas)) {
			
				using (var paint = new SKPaint()) { //set paint properties
					paint.TextSize = 20;
					paint.IsAntialias = true;
					paint.Color = SkiaSharp.SKColors.Red;
					paint.IsStroke = false;

					// The text baseline sits on the bottom edge (y = height); for example, a width
					// of 400 places the "0" at x = 350.
					int distCenterXFromRight = width - 50;
					
					canvas.DrawText("0", distCenterXFromRight, height, paint);
					
				}
			}
		}

		private Microcharts.Shared.Helpers.Language GetPhoneLanguage(string languageCode)
        {
			switch (languageCode)
			{
				case "th":
					return Microcharts.Shared.Helpers.Language.Thai;
				case "ko":
					return Microcharts.Shared.Helpers.Language.Korean;
				case "ja":
				// Both "ja" and "jp" map to Japanese; any other code, or null, falls to English.
				case "jp":
					return Microcharts.Shared.Helpers.Language.Japanese;
				default:
					return Microcharts.Shared.Helpers.Language.English;
			}
		}
	}
}
