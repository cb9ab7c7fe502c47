using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using PhotoBrowser.Model;
using PhotoBrowser.Services;

using GalaSoft.MvvmLight;

namespace PhotoBrowser.ViewModel
{
    /// <summary>
    /// Backs the main page: the photos of ImageService grouped by category.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private ObservableCollection<PhotoCategory> _photos;

        public ObservableCollection<PhotoCategory> Photos
        {
            get
            {
                return _photos;
            }
            set
            {
                Set(() => Photos, ref _photos, value);
            }
        }

        /// <summary>
        /// Rebuilds the groups from ImageService, in the order the categories first appear. Each
        /// group holds a list of its own, since deleting a category clears that list.
        /// </summary>
        public void LoadPhotos()
        {
            var photos = new ObservableCollection<PhotoCategory>();
            foreach (var photo in ImageService.Current.GetPhotos())
            {
                var category = photos.FirstOrDefault(c => c.Category == photo.Category);
                if (category == null)
                {
                    category = new PhotoCategory() { Category = photo.Category, Photos = new List<Photo>() };
                    photos.Add(category);
                }
                category.Photos.Add(photo);
            }
            this.Photos = photos;
        }
    }
}
