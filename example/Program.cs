// Does the plug-in's part: starts the app and prints each series that its page's chart shows.
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Example
{
    public class Program
    {
        public static void Main()
        {
            var app = new GroupingExample.App();
            app.Start();
            var chart = (RadChart)((FrameworkElement)app.RootVisual).FindName("RadChart1");
            foreach (DataSeries series in chart.DefaultView.ChartArea.DataSeries)
            {
                Console.WriteLine("{0} \"{1}\" on axis {2}: {3}", series.Definition is BarSeriesDefinition ? "bar" : "line",
                    series.Label, series.Definition.AxisName ?? "Primary", string.Join(", ", series.Select(p => p.XCategory + "=" + p.YValue)));
            }
        }
    }
}
