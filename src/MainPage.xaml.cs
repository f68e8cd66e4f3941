/*
 * Builds a chart from two nested lists of ChartData, drawing the first list as bars on the primary
 * Y axis and the second as lines on an added Y axis. The constructor loads the markup before
 * CreateChart runs, since CreateChart uses the RadChart1 control it creates. Both mappings split
 * items into series by value label and then subgroup, plot the value as height over the category
 * name, and the data is attached last as ItemsSource.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls.Charting;

namespace GroupingExample
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            CreateChart();
        }

        private void CreateChart()
        {
            // The axis must be added before it can be named through index 0, and the line series
            // finds it through this same name.
            RadChart1.DefaultView.ChartArea.AdditionalYAxes.Add(new AxisY());
            RadChart1.DefaultView.ChartArea.AdditionalYAxes[0].AxisName = "Secondary";

            SeriesMapping barSM = new SeriesMapping();
            // CollectionIndex picks which inner list of the nested ItemsSource this mapping reads,
            // here the first; the line mapping reads index 1.
            barSM.CollectionIndex = 0;
            barSM.SeriesDefinition = new BarSeriesDefinition();
            // With these two descriptors, items sharing a value label and a subgroup form one
            // series, so the first list yields a "First" and a "Second" bar series, each over
            // Service1, Service2 and Service3.
            barSM.GroupingSettings.GroupDescriptors.Add(new ChartGroupDescriptor(ChartData.VALUELABEL));
            barSM.GroupingSettings.GroupDescriptors.Add(new ChartGroupDescriptor(ChartData.SUBGROUPBYDISPLAY));
            barSM.ItemMappings.Add(new ItemMapping(ChartData.VALUE, DataPointMember.YValue));
            barSM.ItemMappings.Add(new ItemMapping(ChartData.GROUPBYDISPLAY, DataPointMember.XCategory));
            RadChart1.SeriesMappings.Add(barSM);

            SeriesMapping lineSM = new SeriesMapping();
            lineSM.CollectionIndex = 1;
            lineSM.SeriesDefinition = new LineSeriesDefinition();
            lineSM.SeriesDefinition.AxisName = "Secondary";
            lineSM.GroupingSettings.GroupDescriptors.Add(new ChartGroupDescriptor(ChartData.VALUELABEL));
            lineSM.GroupingSettings.GroupDescriptors.Add(new ChartGroupDescriptor(ChartData.SUBGROUPBYDISPLAY));
            lineSM.ItemMappings.Add(new ItemMapping(ChartData.VALUE, DataPointMember.YValue));
            lineSM.ItemMappings.Add(new ItemMapping(ChartData.GROUPBYDISPLAY, DataPointMember.XCategory));
            RadChart1.SeriesMappings.Add(lineSM);

            RadChart1.ItemsSource = GetData1();
        }

        private List<List<ChartData>> GetData1()
        {
            List<List<ChartData>> arrData = new List<List<ChartData>>();
            List<ChartData> listData = new List<ChartData>();

            // Arguments run category, subgroup, value label, value; every item passes the VALUE
            // constant as its subgroup, so only the value label separates the series.
            listData.Add(new ChartData("Service1", ChartData.VALUE, "First", 15));
            listData.Add(new ChartData("Service1", ChartData.VALUE, "Second", 25));
            listData.Add(new ChartData("Service2", ChartData.VALUE, "First", 20));
            listData.Add(new ChartData("Service2", ChartData.VALUE, "Second", 30));
            listData.Add(new ChartData("Service3", ChartData.VALUE, "First", 15));
            listData.Add(new ChartData("Service3", ChartData.VALUE, "Second", 25));
            arrData.Add(listData);

            listData = new List<ChartData>();
            listData.Add(new ChartData("Service1", ChartData.VALUE, "Third", 1));
            listData.Add(new ChartData("Service1", ChartData.VALUE, "Fourth", 5));
            listData.Add(new ChartData("Service2", ChartData.VALUE, "Third", 2));
            listData.Add(new ChartData("Service2", ChartData.VALUE, "Fourth", 6));
            listData.Add(new ChartData("Service3", ChartData.VALUE, "Third", 8));
            listData.Add(new ChartData("Service3", ChartData.VALUE, "Fourth", 9));
            arrData.Add(listData);

            return arrData;
        }
    }
}
