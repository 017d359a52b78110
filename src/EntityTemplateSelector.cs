/*
 * Chooses the small or big image template for each tree item by asking its Entity whether its
 * picture height is 16; the two templates are supplied through its properties.
 */
using Telerik.Windows.Controls;
using System.Windows;

namespace Image_SizeBinding_TemplateSelector
{
    public class EntityTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A 16-high picture gets SmallImageTemplate and any other height gets
            // BigImageTemplate, so a "/2.png" node at 32 uses the big one.
            if ((item as Entity).IsSmallPicture())
                return this.SmallImageTemplate;
            else
                return this.BigImageTemplate;


        }

        private DataTemplate bigImageTemplate;

        public DataTemplate BigImageTemplate
        {
            get { return bigImageTemplate; }
            set { bigImageTemplate = value; }
        }

        private DataTemplate smallImageTemplate;

        public DataTemplate SmallImageTemplate
        {
            get { return smallImageTemplate; }
            set { smallImageTemplate = value; }
        }
    }
}
