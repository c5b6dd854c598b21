/*
 * Uses xUnit to check two views. A laid-out ChartView must draw each newly assigned chart once, at
 * the view's size. It must set the chart's language and font from the device locale, and keep the
 * chart's own font when the assets folder has none. An exception thrown by a chart must not escape
 * the assignment. FixedVerticalBar must paint its line past both of its end points.
 */
using System;
using System.IO;
using Android.Content;
using Java.Util;
using Microcharts;
using Microcharts.Droid;
using Microcharts.Shared.Helpers;
using SkiaSharp;
using Xunit;

namespace ChartViews.Tests
{
	// One class, so that the tests that set Application.Context never run at the same time.
	public class ViewTests {

		/// <summary>
		/// Counts draws and records the size it was given; when Throws is set, Draw fails before
		/// counting.
		/// </summary>
		class TestChart : Chart {
			public int Draws, Width, Height;
			public bool Throws;

			public override void Draw(SKCanvas canvas, int width, int height) {
				if (Throws)
					throw new InvalidOperationException();
				Draws++;
				Width = width;
				Height = height;
				canvas.Clear(SKColors.Blue);
			}
		}

		static readonly string Assets = Path.Combine(AppContext.BaseDirectory, "Assets");

		/// <summary>
		/// The view is built on the very context stored in Application.Context, so a test can still
		/// change that context's locale after layout.
		/// </summary>
		static ChartView LaidOutChartView(string assetsFolder = null) {
			Android.App.Application.Context = new Context(assetsFolder ?? Assets);
			var view = new ChartView(Android.App.Application.Context);
			view.Layout(40, 30);
			return view;
		}

		[Fact]
		public void AssigningAnotherChartDrawsItOnTheView() {
			var view = LaidOutChartView();
			var chart = new TestChart();
			view.Chart = chart;
			Assert.Equal((1, 40, 30), (chart.Draws, chart.Width, chart.Height));
			Assert.Equal(SKColors.Blue, view.Bitmap.GetPixel(39, 29));

			// Assigning the same chart again draws nothing more; only a different chart is drawn.
			view.Chart = chart;
			Assert.Equal(1, chart.Draws);
			var other = new TestChart();
			view.Chart = other;
			Assert.Equal(1, other.Draws);
		}

		[Theory]
		[InlineData("th", Language.Thai, "Loma")]
		[InlineData("ko", Language.Korean, "NanumSquare")]
		[InlineData("ja", Language.Japanese, "VL Gothic")]
		[InlineData("jp", Language.Japanese, "VL Gothic")]
		[InlineData("de", Language.English, "Cantarell")]
		[InlineData(null, Language.English, "Cantarell")]
		public void DeviceLocalePicksLanguageAndFont(string code, Language language, string family) {
			var view = LaidOutChartView();
			// "ja" and "jp" both give Japanese, while "de" and a null locale fall back to English
			// with Cantarell.
			Android.App.Application.Context.Resources.Configuration.Locale = code == null ? null : new Locale(code);
			var chart = new TestChart();
			view.Chart = chart;
			Assert.Equal(language, chart.PhoneLanguage);
			Assert.Equal(family, chart.FontFamily.FamilyName);
		}

		[Fact]
		public void MissingFontKeepsTheChartsFont() {
			// A fresh temporary folder holds no font file.
			var view = LaidOutChartView(Directory.CreateTempSubdirectory().FullName);
			var chart = new TestChart { FontFamily = SKTypeface.Default };
			view.Chart = chart;
			Assert.Same(SKTypeface.Default, chart.FontFamily);
		}

		[Fact]
		public void ChartThatThrowsEndsThePaintQuietly() {
			var view = LaidOutChartView();
			// Passes as long as the assignment returns without throwing.
			view.Chart = new TestChart { Throws = true };
		}

		[Fact]
		public void FixedVerticalBarDrawsItsLinePastBothEnds() {
			var bar = new FixedVerticalBar(new Context(Assets)) {
				VerticalBarX = 10, VerticalBarStartY = 30, VerticalBarEndY = 50, StrokeWidth = 3, StrokeColor = SKColors.Red
			};
			bar.Layout(20, 100);
			// With ends at 30 and 50, the line is red from y 10 through 69 but not at 8 or 72.
			foreach (var y in new[] { 10, 40, 69 })
				Assert.Equal(SKColors.Red, bar.Bitmap.GetPixel(10, y));
			foreach (var y in new[] { 8, 72 })
				Assert.NotEqual(SKColors.Red, bar.Bitmap.GetPixel(10, y));
		}
	}
}
