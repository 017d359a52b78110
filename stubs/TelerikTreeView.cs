// Small working replacement for Telerik's tree view for Silverlight, which no registry serves: the
// members that the program and MainPage.xaml use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : EventArgs
    {
        public RadRoutedEventArgs(object originalSource)
        {
            this.OriginalSource = originalSource;
        }

        public object OriginalSource { get; }
    }
}

namespace Telerik.Windows.Controls
{
    public class DataTemplateSelector
    {
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }

    public class HierarchicalDataTemplate : DataTemplate
    {
        public Binding ItemsSource { get; set; }
    }

    public class RadTreeView : FrameworkElement
    {
        IEnumerable itemsSource;

        public IEnumerable ItemsSource
        {
            get { return this.itemsSource; }
            set
            {
                this.itemsSource = value;
                this.Items.Clear();
                this.AddItems(this.Items, value);
            }
        }

        public DataTemplate ItemTemplate { get; set; }

        public DataTemplateSelector ItemTemplateSelector { get; set; }

        public bool IsLoadOnDemandEnabled { get; set; }

        public event EventHandler<RadRoutedEventArgs> LoadOnDemand;

        /// <summary>
        /// Items holds the item containers in this stub; in Telerik's control, once ItemsSource is
        /// set, Items holds the data objects themselves.
        /// </summary>
        public List<RadTreeViewItem> Items { get; } = new List<RadTreeViewItem>();

        public override string ToString()
        {
            return this.Name + Indent(this.Items);
        }

        internal void AddItems(List<RadTreeViewItem> items, IEnumerable source)
        {
            foreach (object element in source)
            {
                if (!items.Exists(item => item.Item == element))
                {
                    items.Add(new RadTreeViewItem(this, element));
                }
            }
        }

        internal void RaiseLoadOnDemand(RadTreeViewItem item)
        {
            this.LoadOnDemand?.Invoke(this, new RadRoutedEventArgs(item));
        }

        internal static string Indent(List<RadTreeViewItem> items)
        {
            string newLine = Environment.NewLine;
            return string.Concat(items.Select(item => newLine + "  " + item.ToString().Replace(newLine, newLine + "  ")));
        }
    }

    public class RadTreeViewItem : FrameworkElement
    {
        readonly RadTreeView tree;
        readonly DataTemplate template;
        bool isExpanded;

        internal RadTreeViewItem(RadTreeView tree, object item)
        {
            this.tree = tree;
            this.Item = item;
            this.IsLoadOnDemandEnabled = tree.IsLoadOnDemandEnabled;
            this.template = tree.ItemTemplateSelector != null ? tree.ItemTemplateSelector.SelectTemplate(item, this) : tree.ItemTemplate;
            this.Header = this.template.LoadContent();
            this.Header.DataContext = item;
        }

        public object Item { get; }

        public FrameworkElement Header { get; }

        public bool IsLoadOnDemandEnabled { get; set; }

        public List<RadTreeViewItem> Items { get; } = new List<RadTreeViewItem>();

        // Stands for the user's click on the expander.
        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set
            {
                this.isExpanded = value;
                if (value)
                {
                    if (this.IsLoadOnDemandEnabled)
                    {
                        this.tree.RaiseLoadOnDemand(this);
                    }
                    Binding children = ((HierarchicalDataTemplate)this.template).ItemsSource;
                    this.tree.AddItems(this.Items, (IEnumerable)children.ValueOf(this.Item));
                }
            }
        }

        public override string ToString()
        {
            return this.Header + (this.isExpanded ? RadTreeView.Indent(this.Items) : "");
        }
    }
}
