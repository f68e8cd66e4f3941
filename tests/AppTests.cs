/*
 * Starts the real App on the stubbed runtime and checks three things: the page tree built from
 * MainPage.xaml, the series the chart builds from grouped data, and a startup exception being
 * written out as a browser script while Start still returns and shows the page.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

namespace GroupingExample.Tests
{
    public class AppTests
    {
        /// <summary>
        /// This also asserts that Start returns normally and leaves a MainPage as RootVisual, so
        /// each test fails early if startup throws or shows something else.
        /// </summary>
        private static MainPage Start(App app)
        {
            app.Start();
            return Assert.IsType<MainPage>(app.RootVisual);
        }

        [Fact]
        public void StartupShowsMainPageBuiltFromItsXaml()
        {
            MainPage page = Start(new App());
            var layoutRoot = (Grid)page.FindName("LayoutRoot");
            // LayoutRoot must hold exactly one child, and that child must be the very object
            // registered under RadChart1.
            Assert.Same(page.FindName("RadChart1"), Assert.IsType<RadChart>(Assert.Single(layoutRoot.Children)));
            Assert.Same(layoutRoot, page.Content);
        }

        [Fact]
        public void ChartShowsGroupedBarsAndLinesOnTheirAxes()
        {
            var chart = (RadChart)Start(new App()).FindName("RadChart1");
            var series = chart.DefaultView.ChartArea.DataSeries;
            // The labels fix the order: series come in mapping order and, within one mapping, in
            // the order in which each group key first appears.
            Assert.Equal(new[] { "First Value", "Second Value", "Third Value", "Fourth Value" }, series.Select(s => s.Label));
            Assert.IsType<BarSeriesDefinition>(series[1].Definition);
            Assert.Equal(new[] { "Service1", "Service2", "Service3" }, series[1].Select(p => p.XCategory));
            Assert.Equal(new[] { 25.0, 30, 25 }, series[1].Select(p => p.YValue));
            // A null AxisName means the primary axis, as Program prints it, while series[2] is
            // expected on the axis named Secondary.
            Assert.Null(series[1].Definition.AxisName);
            Assert.IsType<LineSeriesDefinition>(series[2].Definition);
            Assert.Equal("Secondary", series[2].Definition.AxisName);
        }

        [Fact]
        public void StartupErrorIsReportedToThePageAndTheAppGoesOn()
        {
            var app = new App();
            app.Startup += delegate { throw new InvalidOperationException("bad \"value\""); };
            var error = new StringWriter();
            TextWriter before = Console.Error;
            // Console.Error is swapped because the stub's HtmlWindow.Eval writes the script there,
            // and the finally block restores it even if Start throws.
            Console.SetError(error);
            try
            {
                Start(app);
            }
            finally
            {
                Console.SetError(before);
            }
            // In the expected text, the message's double quotes have become single ones, so the
            // message cannot end the script's string literal early.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'", error.ToString());
        }
    }
}
