/*
 * Groups photos under one category name; Photos holds the very list the caller assigns, so changes
 * made through either reference are shared.
 */
using System.Collections.Generic;

namespace PhotoBrowser.Model
{
    public class PhotoCategory
    {
        private string _category;
        private IList<Photo> _images;

        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public IList<Photo> Photos
        {
            get { return _images; }
            set { _images = value; }
        }
    }
}
