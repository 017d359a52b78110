// Stand-in for the code that the Silverlight build generates from App.xaml and MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Image_SizeBinding_TemplateSelector
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Image_SizeBinding_TemplateSelector;component/App.xaml", UriKind.Relative));
        }
    }

    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadTreeView SizeBindingTree;
        internal RadTreeView TemplateSelectorTree;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/Image_SizeBinding_TemplateSelector;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.SizeBindingTree = (RadTreeView)this.FindName("SizeBindingTree");
            this.TemplateSelectorTree = (RadTreeView)this.FindName("TemplateSelectorTree");
        }
    }
}
