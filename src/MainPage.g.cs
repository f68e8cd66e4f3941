// Written by hand in place of what the Silverlight build generates from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace GroupingExample
{
    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;
        internal RadChart RadChart1;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/GroupingExample;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.RadChart1 = (RadChart)this.FindName("RadChart1");
        }
    }
}
