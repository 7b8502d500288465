/*
 * Adds three properties to the cached image control: an integer id, an integer flag and a path
 * string. Each keeps its value in a private field and raises a property-changed notification only
 * when the assigned value differs from the stored one.
 */
using System;
using Xamarin.Forms;

namespace Wellavio.Shared.Control
{
    public class CustomImage : FFImageLoading.Forms.CachedImage
    {
        public int OriId
        {
            get
            {
                return this.oriId;
            }
            set
            {
                if (this.oriId == value)
                {
                    return;
                }
                this.oriId = value;
                this.OnPropertyChanged();
            }
        }

        private int oriId;

        public int Flag
        {
            get
            {
                return this.flag;
            }
            set
            {
                if (this.flag == value)
                {
                    return;
                }
                this.flag = value;
                this.OnPropertyChanged();
            }
        }

        private int flag;

        public string ImagePath
        {
            get
            {
                return this.imgPath;
            }
            set
            {
                // Ordinal comparison counts paths that differ only in letter case as a change, so
                // they notify. Assigning null when the path is already null does nothing.
                if (string.Equals(this.imgPath, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.imgPath = value;
                this.OnPropertyChanged();
            }
        }

        private string imgPath;

    }
}
