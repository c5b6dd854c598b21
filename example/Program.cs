// Does an Android app's part on the stand-ins: makes the context, lays the views out, hands
// ChartView a chart and writes what the views drew to chart.png and bar.png.
using System;
using System.IO;
using Android.Content;
using Microcharts;
using Microcharts.Droid;
using SkiaSharp;

class TextChart : Chart {

	public string Text;

	// Draws the text in the font that ChartView picked for the device language.
	public override void Draw(SKCanvas canvas, int width, int height) {
		canvas.Clear(SKColors.White);
		using (var paint = new SKPaint { Typeface = FontFamily, TextSize = 48, IsAntialias = true, Color = SKColors.Black }) {
			canvas.DrawText(Text, 20, height / 2, paint);
		}
	}
}

static class Program {

	static void Save(SKBitmap bitmap, string fileName) {
		using (var file = File.Create(fileName)) {
			bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
		}
		Console.WriteLine("wrote " + fileName);
	}

	static void Main(string[] args) {
		var context = new Context(Path.Combine(AppContext.BaseDirectory, "Assets"));
		Android.App.Application.Context = context;

		var chartView = new ChartView(context);
		chartView.Layout(600, 120);
		var chart = new TextChart { Text = args.Length > 0 ? string.Join(" ", args) : "Hello" };
		chartView.Chart = chart;
		Save(chartView.Bitmap, "chart.png");
		Console.WriteLine("language: " + chart.PhoneLanguage + ", font: " + chart.FontFamily?.FamilyName);

		var bar = new FixedVerticalBar(context) {
			VerticalBarX = 50, VerticalBarStartY = 40, VerticalBarEndY = 160, StrokeWidth = 4, StrokeColor = SKColors.Red
		};
		bar.Layout(100, 200);
		Save(bar.Bitmap, "bar.png");
	}
}
