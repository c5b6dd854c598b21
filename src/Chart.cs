using SkiaSharp;
using Microcharts.Shared.Helpers;

namespace Microcharts
{
	// Base of the charts that a caller hands to ChartView.Chart.
	public abstract class Chart {

		public Language PhoneLanguage { get; set; }

		public SKTypeface FontFamily { get; set; }

		public abstract void Draw(SKCanvas canvas, int width, int height);
	}
}
