// Part of the Silverlight runtime stand-in: loads a XAML file, embedded under its file name, into the
// component that the generated InitializeComponent hands in, as the plug-in does.
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public static void Load(object component, Uri resourceLocator)
        {
            string file = Path.GetFileName(resourceLocator.OriginalString);
            using (Stream stream = component.GetType().Assembly.GetManifestResourceStream(file))
            {
                Apply(XElement.Load(stream), component, component);
            }
        }

        public static object Create(XElement element, object root)
        {
            string clrNamespace = element.Name.NamespaceName switch
            {
                "http://schemas.microsoft.com/winfx/2006/xaml/presentation" => "System.Windows.Controls",
                "http://schemas.telerik.com/2008/xaml/presentation" => "Telerik.Windows.Controls",
                string xmlns => xmlns.Substring("clr-namespace:".Length)
            };
            Type type = root.GetType().Assembly.GetType(clrNamespace + "." + element.Name.LocalName, true);
            object target = Activator.CreateInstance(type);
            Apply(element, target, root);
            return target;
        }

        static void Apply(XElement element, object target, object root)
        {
            // Attributes in other namespaces and attached ones such as Grid.Column are skipped
            // here; Silverlight's XAML parser applies attached properties.
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                if (attribute.Name == Xaml + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                }
                else if (!attribute.IsNamespaceDeclaration && attribute.Name.Namespace == XNamespace.None && !name.Contains('.'))
                {
                    SetAttribute(target, name, attribute.Value, root);
                }
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                if (name.Contains('.'))
                {
                    SetPropertyElement(target, name.Substring(name.IndexOf('.') + 1), child, root);
                }
                else if (target is DataTemplate template)
                {
                    template.Content = child;
                    template.Root = root;
                }
                else if (target is Panel panel)
                {
                    panel.Children.Add((FrameworkElement)Create(child, root));
                }
                else
                {
                    ((UserControl)target).Content = (FrameworkElement)Create(child, root);
                }
            }
        }

        static void SetPropertyElement(object target, string name, XElement element, object root)
        {
            PropertyInfo property = target.GetType().GetProperty(name);
            object value = property.GetValue(target);
            foreach (XElement child in element.Elements())
            {
                object item = Create(child, root);
                if (value is IDictionary dictionary)
                {
                    dictionary.Add(child.Attribute(Xaml + "Key").Value, item);
                }
                else if (value is IList list)
                {
                    list.Add(item);
                }
                else
                {
                    property.SetValue(target, item);
                }
            }
        }

        static void SetAttribute(object target, string name, string text, object root)
        {
            EventInfo handler = target.GetType().GetEvent(name);
            if (handler != null)
            {
                handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, root, text));
                return;
            }
            PropertyInfo property = target.GetType().GetProperty(name);
            Type type = property.PropertyType;
            if (!text.StartsWith("{"))
            {
                property.SetValue(target, type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
                return;
            }
            // Markup is split on spaces, and anything but StaticResource becomes a Binding with
            // the second word as its path; Silverlight reads named parts such as Path=, Mode= or
            // Converter= and other extensions.
            string[] markup = text.Trim('{', '}').Split(' ');
            if (markup[0] == "StaticResource")
            {
                // Resources are looked up only in the root's Resources; Silverlight also searches
                // enclosing elements and the application's resources.
                ResourceDictionary resources = (ResourceDictionary)root.GetType().GetProperty("Resources").GetValue(root);
                property.SetValue(target, resources[markup[1]]);
                return;
            }
            Binding binding = new Binding(markup.Length > 1 ? markup[1] : "");
            if (type == typeof(Binding))
            {
                property.SetValue(target, binding);
            }
            else
            {
                ((FrameworkElement)target).Bind(property, binding);
            }
        }
    }
}
