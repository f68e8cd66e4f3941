// Stand-in for the chart control: binds its series mappings to the items; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : Control
    {
        public ChartView DefaultView { get; } = new ChartView();
        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public object ItemsSource
        {
            // Unlike RadChart, whose ItemsSource can be read back, this property is write-only,
            // and the series are built only when it is set, from the SeriesMappings present at
            // that moment.
            set
            {
                DefaultView.ChartArea.DataSeries.Clear();
                foreach (SeriesMapping mapping in SeriesMappings)
                {
                    IEnumerable<object> items = ((IEnumerable)((IList)value)[mapping.CollectionIndex]).Cast<object>();
                    foreach (var group in items.GroupBy(item => string.Join("\0", mapping.GroupingSettings.GroupDescriptors.Select(d => Read(item, d.Member)))))
                    {
                        var series = new DataSeries { Definition = mapping.SeriesDefinition, Label = group.Key.Replace('\0', ' ') };
                        foreach (object item in group)
                        {
                            var point = new DataPoint();
                            foreach (ItemMapping itemMapping in mapping.ItemMappings)
                            {
                                if (itemMapping.DataPointMember == DataPointMember.YValue)
                                    point.YValue = Convert.ToDouble(Read(item, itemMapping.FieldName));
                                else
                                    point.XCategory = Convert.ToString(Read(item, itemMapping.FieldName));
                            }
                            series.Add(point);
                        }
                        DefaultView.ChartArea.DataSeries.Add(series);
                    }
                }
            }
        }

        private static object Read(object item, string member)
        {
            return item.GetType().GetProperty(member).GetValue(item);
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }

    public class ChartArea
    {
        public List<AxisY> AdditionalYAxes { get; } = new List<AxisY>();
        public List<DataSeries> DataSeries { get; } = new List<DataSeries>();
    }

    public class AxisY
    {
        public string AxisName { get; set; }
    }

    public class DataSeries : List<DataPoint>
    {
        public SeriesDefinition Definition { get; set; }
        public string Label { get; set; }
    }

    public class DataPoint
    {
        public string XCategory { get; set; }
        public double YValue { get; set; }
    }

    public class SeriesDefinition
    {
        public string AxisName { get; set; }
    }

    public class BarSeriesDefinition : SeriesDefinition
    {
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
    }

    public class SeriesMapping
    {
        public int CollectionIndex { get; set; }
        public SeriesDefinition SeriesDefinition { get; set; }
        public GroupingSettings GroupingSettings { get; } = new GroupingSettings();
        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class GroupingSettings
    {
        public List<ChartGroupDescriptor> GroupDescriptors { get; } = new List<ChartGroupDescriptor>();
    }

    public class ChartGroupDescriptor
    {
        public ChartGroupDescriptor(string member)
        {
            Member = member;
        }

        public string Member { get; }
    }

    public enum DataPointMember
    {
        YValue,
        XCategory
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }

        public string FieldName { get; }
        public DataPointMember DataPointMember { get; }
    }
}
