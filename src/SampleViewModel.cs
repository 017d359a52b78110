/*
 * Root list for a tree, starting with one Entity named "1".
 */
using System.Collections.ObjectModel;

namespace Image_SizeBinding_TemplateSelector
{
    public class SampleViewModel : ObservableCollection<Entity>
    {
        public SampleViewModel()
        {
            // initialize data source
            this.InitializeDataSource();
        }

        private void InitializeDataSource()
        {
			// populate data sources

            this.Add(new Entity("1"));
        }

        /// <summary>
        /// Appends two children named after the parent, for example "1" gives "1.1" and "1.2"; each
        /// call adds another pair.
        /// </summary>
        public void LoadChildren(Entity item)
        {
			item.SubEntities.Add(new Entity(item.Name + ".1"));
			item.SubEntities.Add(new Entity(item.Name + ".2"));
           
        }
    }
}
