/*
 * Page with two trees, each bound to its own SampleViewModel so that expanding nodes in one never
 * adds children to the other; both grow through load-on-demand handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace Image_SizeBinding_TemplateSelector {
	public partial class MainPage : UserControl {
		SampleViewModel sampleVM1 = new SampleViewModel();
		SampleViewModel sampleVM2 = new SampleViewModel();

		public MainPage() {
			InitializeComponent();
			this.SizeBindingTree.DataContext = sampleVM1;
			
			this.TemplateSelectorTree.DataContext = sampleVM2;
		}

		private void SizeBindingTree_LoadOnDemand(object sender, Telerik.Windows.RadRoutedEventArgs e) {
			// The expanded node's Entity gets two children, then load on demand is turned off for
			// that item so a second expansion does not add them again.
			RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;

			this.sampleVM1.LoadChildren(item.Item as Entity);
			item.IsLoadOnDemandEnabled = false;
		}

		private void TemplateSelectorTree_LoadOnDemand(object sender, Telerik.Windows.RadRoutedEventArgs e) {
			RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;

			this.sampleVM2.LoadChildren(item.Item as Entity);
			item.IsLoadOnDemandEnabled = false;
		}


	}
}
