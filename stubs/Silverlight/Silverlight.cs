// Stands in for the Silverlight 5 plug-in, hosted on a console, and Telerik's RadTreeView.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows {
    public class StartupEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Dispatcher {
        /// <summary>
        /// Runs the action at once on the calling thread, unlike Silverlight's Dispatcher, which
        /// queues it to run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) {
            action();
        }
    }

    public class Deployment {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class FrameworkElement {
        internal Dictionary<string, object> Names = new Dictionary<string, object>();
        public string Name { get; set; }

        public object FindName(string name) {
            return Names.GetValueOrDefault(name);
        }
    }

    public class Application {
        public static Application Current { get; private set; }
        public FrameworkElement RootVisual { get; set; }
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application() {
            Current = this;
        }

        public static void LoadComponent(object component, Uri resourceLocator) {
            var xaml = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString.Substring(1).Replace(";component/", "."));
            Apply(component, component, XElement.Load(xaml));
        }

        private static void Apply(object component, object element, XElement xaml) {
            var type = element.GetType();
            foreach (var attribute in xaml.Attributes()) {
                var handler = type.GetEvent(attribute.Name.LocalName);
                if (handler != null) {
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                } else {
                    type.GetProperty(attribute.Name.LocalName)?.SetValue(element, attribute.Value);
                }
            }
            // Child elements whose names contain a dot are skipped, and attribute values are set
            // only as raw strings, whereas Silverlight's XAML loader handles property elements and
            // converts values to each property's type.
            foreach (var child in xaml.Elements().Where(e => !e.Name.LocalName.Contains('.'))) {
                var item = (FrameworkElement)Activator.CreateInstance(typeof(Application).Assembly.GetTypes().First(t => t.Name == child.Name.LocalName));
                Apply(component, item, child);
                if (item.Name != null) {
                    ((FrameworkElement)component).Names[item.Name] = item;
                }
                if (element is Grid grid) {
                    grid.Children.Add(item);
                } else {
                    ((UserControl)element).Content = item;
                }
            }
        }

        public void Run() {
            Startup?.Invoke(this, new StartupEventArgs());
            Show();
            string name;
            while ((name = Console.ReadLine()) != null) {
                (RootVisual.FindName(name) as Button)?.OnClick();
                Show();
            }
            Exit?.Invoke(this, EventArgs.Empty);
        }

        internal bool Handled(Exception exception) {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        private void Show() {
            foreach (var element in ((Grid)((UserControl)RootVisual).Content).Children) {
                if (element is ItemsControl tree) {
                    foreach (var item in tree.Items) {
                        Console.WriteLine(item.GetType().GetProperty(tree.DisplayMemberPath).GetValue(item));
                    }
                } else {
                    Console.WriteLine("[" + ((Button)element).Content + "]");
                }
            }
        }
    }
}

namespace System.Windows.Browser {
    public class HtmlWindow {
        /// <summary>
        /// Writes the script to standard error instead of running it, unlike Silverlight's
        /// HtmlWindow.Eval, which evaluates it as JavaScript in the hosting page.
        /// </summary>
        public void Eval(string code) {
            Console.Error.WriteLine(code);
        }
    }

    public static class HtmlPage {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }
}

namespace System.Windows.Controls {
    public class UserControl : FrameworkElement {
        public FrameworkElement Content { get; set; }
    }

    public class Grid : FrameworkElement {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();
    }

    public class Button : FrameworkElement {
        public object Content { get; set; }
        public event EventHandler<RoutedEventArgs> Click;

        public void OnClick() {
            try {
                Click?.Invoke(this, new RoutedEventArgs());
            } catch (Exception exception) when (Application.Current.Handled(exception)) {
            }
        }
    }

    public class ItemsControl : FrameworkElement {
        private IEnumerable<object> itemsSource;
        public List<object> Items { get; } = new List<object>();
        public string DisplayMemberPath { get; set; }

        public IEnumerable<object> ItemsSource {
            get { return itemsSource; }
            set {
                itemsSource = value;
                Items.Clear();
                Items.AddRange(value ?? new object[0]);
            }
        }
    }
}

namespace Telerik.Windows.Controls {
    public class RadTreeView : System.Windows.Controls.ItemsControl { }
}
