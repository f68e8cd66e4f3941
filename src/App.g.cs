// Written by hand in place of what the Silverlight build generates from App.xaml.
using System;
using System.Windows;

namespace GroupingExample
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/GroupingExample;component/App.xaml", UriKind.Relative));
        }
    }
}
