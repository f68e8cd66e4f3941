// Stand-in for the Silverlight runtime, its plug-in and the browser: only the members that the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // The plug-in's part of starting the app.
        public void Start()
        {
            try
            {
                Startup?.Invoke(this, new StartupEventArgs());
            }
            catch (Exception ex)
            {
                var e = new ApplicationUnhandledExceptionEventArgs(ex, false);
                UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                    throw;
            }
        }

        /// <summary>
        /// Unlike Silverlight, which parses the whole XAML, this stub finds the resource by its
        /// file name alone and builds only the element tree, storing each x:Name on the root; it
        /// skips attributes and property elements.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var stream = component.GetType().Assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString));
            Load(component, XElement.Load(stream), component as FrameworkElement);
        }

        private static void Load(object parent, XElement xaml, FrameworkElement root)
        {
            foreach (XElement child in xaml.Elements().Where(c => !c.Name.LocalName.Contains('.')))
            {
                string[] ns = child.Name.NamespaceName.Split(':', ';', '=');
                Type type = ns[0] == "clr-namespace"
                    ? Type.GetType(ns[1] + "." + child.Name.LocalName + ", " + ns[3], true)
                    : typeof(Control).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName, true);
                var element = (UIElement)Activator.CreateInstance(type);
                if (parent is Panel panel)
                    panel.Children.Add(element);
                else
                    ((UserControl)parent).Content = element;
                string name = (string)child.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null)
                    root.Names[name] = element;
                Load(element, child, root);
            }
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return Names.GetValueOrDefault(name);
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// This runs the action at once on the calling thread, whereas Silverlight queues it for
        /// the UI thread.
        /// </summary>
        public void BeginInvoke(Action a)
        {
            a();
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// This prints the script to standard error and returns null instead of running it in the
        /// browser.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class UserControl : Control
    {
        public UIElement Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }
}

// The app imports these namespaces and calls nothing from them.
namespace System.Windows.Documents
{
    public class Placeholder
    {
    }
}

namespace System.Windows.Ink
{
    public class Placeholder
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Placeholder
    {
    }
}
