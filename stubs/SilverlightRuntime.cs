// Stand-in for the Silverlight runtime, which does not run here: the members that the program calls,
// with the page written as text instead of drawn. XamlLoader.cs loads the XAML.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            this.ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public FrameworkElement RootVisual { get; set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        // The plug-in's part; an exception that no handler marks handled stops the application.
        public void Start()
        {
            try
            {
                this.Startup?.Invoke(this, new StartupEventArgs());
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs args = new ApplicationUnhandledExceptionEventArgs(exception);
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
    }

    /// <summary>
    /// Only Center exists in this stub; Silverlight's VerticalAlignment also has Top, Bottom and
    /// Stretch.
    /// </summary>
    public enum VerticalAlignment
    {
        Center
    }

    public class DependencyObject
    {
    }

    public class DataTemplate : DependencyObject
    {
        internal XElement Content;
        internal object Root;

        public FrameworkElement LoadContent()
        {
            return (FrameworkElement)XamlLoader.Create(this.Content, this.Root);
        }
    }

    public class FrameworkElement : DependencyObject
    {
        readonly List<(PropertyInfo Property, Binding Binding)> bindings = new List<(PropertyInfo, Binding)>();
        object dataContext;

        public string Name { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public object DataContext
        {
            get { return this.dataContext; }
            // Here each binding is read once and the value is copied to the children present at
            // this moment; Silverlight inherits DataContext through the tree and its bindings
            // follow later changes.
            set
            {
                this.dataContext = value;
                foreach ((PropertyInfo property, Binding binding) in this.bindings)
                {
                    property.SetValue(this, binding.ValueOf(value));
                }
                foreach (FrameworkElement child in this.LogicalChildren)
                {
                    child.DataContext = value;
                }
            }
        }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return Enumerable.Empty<FrameworkElement>(); }
        }

        public object FindName(string name)
        {
            if (this.Name == name)
            {
                return this;
            }
            return this.LogicalChildren.Select(child => child.FindName(name)).FirstOrDefault(found => found != null);
        }

        internal void Bind(PropertyInfo property, Binding binding)
        {
            this.bindings.Add((property, binding));
        }
    }
}

namespace System.Windows.Controls
{
    /// <summary>
    /// Only Horizontal exists here; Silverlight's Orientation also has Vertical.
    /// </summary>
    public enum Orientation
    {
        Horizontal
    }

    public class UserControl : FrameworkElement
    {
        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        public FrameworkElement Content { get; set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return new[] { this.Content }; }
        }

        public override string ToString()
        {
            return this.Content.ToString();
        }
    }

    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        public string Background { get; set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren
        {
            get { return this.Children; }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Children);
        }
    }

    public class ColumnDefinition : DependencyObject
    {
    }

    public class Grid : Panel
    {
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }

        public override string ToString()
        {
            return string.Join(" ", this.Children);
        }
    }

    public class Image : FrameworkElement
    {
        public string Source { get; set; }

        public override string ToString()
        {
            return "[" + this.Source + " " + this.Width + "x" + this.Height + "]";
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public Binding(string path)
        {
            this.Path = path;
        }

        public string Path { get; }

        internal object ValueOf(object source)
        {
            // Takes only an empty path or a single property name; Silverlight binding paths also
            // allow dotted chains.
            return this.Path == "" ? source : source.GetType().GetProperty(this.Path).GetValue(source);
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        public void BeginInvoke(Action action)
        {
            // Runs the action at once on the caller's thread, unlike Silverlight, which queues it
            // for the UI thread.
            action();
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
        /// Writes the script to standard error and returns null, unlike Silverlight, which runs it
        /// in the host page.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
