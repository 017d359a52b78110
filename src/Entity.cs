/*
 * Tree node model that holds a display name, a randomly chosen picture path with a matching size,
 * and a collection of child nodes that is filled later on demand. The constructor picks the
 * picture and sets its 16 or 32 pixel size. IsSmallPicture reads the current height, so a later
 * height change alters the answer. Only the two size properties raise PropertyChanged.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Telerik.Windows.Controls;
using System;

namespace Image_SizeBinding_TemplateSelector
{
    public class Entity : INotifyPropertyChanged
    {
        protected virtual void NotifyPropertyChanged(string propertyname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        string name;
        string pictureName;
        ObservableCollection<Entity> subEntities;

        double pictureWidth = 16;
        double pictureHeight = 16;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;



        static Random random = new Random();

        public Entity(string name)
        {
            this.Name = name;

            // Next(1,3) returns 1 or 2, so the path is "/1.png" or "/2.png".
            this.PictureName = "/" + random.Next(1,3).ToString() + ".png";

            // "/1.png" keeps the 16x16 size and "/2.png" gets 32x32; the fields are set directly,
            // so no change event fires here.
            if (this.PictureName.Equals("/1.png"))
            {
                this.pictureHeight = 16;
                this.pictureWidth = 16;
            }
            else
            {
                this.pictureHeight = 32;
                this.pictureWidth = 32;
            }
         
            this.SubEntities = new ObservableCollection<Entity>();
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string PictureName
        {
            get { return this.pictureName; }
            set { this.pictureName = value; }
        }

        /// <summary>
        /// True only when the height is exactly 16; a node built with "/2.png" reports false unless
        /// PictureHeight is later set to 16.
        /// </summary>
        public bool IsSmallPicture()
        {
            if (this.pictureHeight == 16)
            {
                return true;
            }
            return false;
        }

        public ObservableCollection<Entity> SubEntities
        {
            get { return this.subEntities; }
            set { this.subEntities = value; }
        }

        public double PictureWidth
        {
            get { return this.pictureWidth; }
            set
            {
                // Setting an equal value is ignored, so listeners are not notified when nothing
                // changed.
                if (this.pictureWidth != value)
                {
                    this.pictureWidth = value;
                    this.NotifyPropertyChanged("PictureWidth");
                }
            }
        }

        public double PictureHeight
        {
            get { return this.pictureHeight; }
            set
            {
                if (this.pictureHeight != value)
                {
                    this.pictureHeight = value;
                    this.NotifyPropertyChanged("PictureHeight");
                }
            }
        }
    }
}
