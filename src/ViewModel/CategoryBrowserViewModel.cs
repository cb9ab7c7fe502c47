/*
 * Drives the category browser page by holding the category being shown, the full category
 * collection and the selected photo. It exposes delete, rotate, like and dislike as RelayCommands,
 * and refreshes their enabled state whenever Category or SelectedPhoto changes. Deleting removes
 * the category from the shared collection, empties its photo list and prunes the ImageService
 * cache.
 */
using Windows.Storage.Pickers;

using PhotoBrowser.Model;
using PhotoBrowser.Services;

using System.Collections.ObjectModel;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace PhotoBrowser.ViewModel
{
    public class CategoryBrowserViewModel : ViewModelBase
    {
        private PhotoCategory _category;
        
        /// <summary>
        /// Starts as an empty collection, so AllCategories is never null unless a caller assigns
        /// null.
        /// </summary>
        private ObservableCollection<PhotoCategory> _allCategories = new ObservableCollection<PhotoCategory>();

        public ObservableCollection<PhotoCategory> AllCategories
        {
            get
            {
                return _allCategories;
            }
            set
            {
                Set(() => AllCategories, ref _allCategories, value);
            }
        }

        public PhotoCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                Set(() => Category, ref _category, value);
                // Delete depends on the category's photos, so its enabled state is re-evaluated on
                // every assignment.
                this.DeleteAllPhotosCommand.RaiseCanExecuteChanged();

                // The first photo becomes selected; when the new category is null or has no
                // photos, the previous selection is kept.
                if (this.Category != null && this.Category.Photos != null && this.Category.Photos.Count > 0)
                    this.SelectedPhoto = this.Category.Photos[0];
            }
        }

        public CategoryBrowserViewModel()
        {                           
            // Commands are created here, before any property can be set, because both setters call
            // RaiseCanExecuteChanged on them.
            this.DeleteAllPhotosCommand = new RelayCommand(
                () => { this.DeleteAllPhotos(); },
                () => { return this.CanDeleteAllPhotos(); }
            );

            this.RotateSelectedPhotoCommand = new RelayCommand(
                () => { this.RotateSelectedPhoto(); },
                () => { return this.CanRotateSelectedPhoto(); }
                );

            this.LikeSelectedPhotoCommand = new RelayCommand(
                () => { this.LikeSelectedPhoto(); },
                () => { return this.CanLikeSelectedPhoto(); }
                );

            this.DislikeSelectedPhotoCommand = new RelayCommand(
                () => { this.DislikeSelectedPhoto(); },
                () => { return this.CanDislikeSelectedPhoto(); }
                );
        }

        Photo _selectedPhoto;

        public Photo SelectedPhoto
        {
            get
            {
                return _selectedPhoto;
            }
            set
            {
                Set(() => SelectedPhoto, ref _selectedPhoto, value);
                // Rotate, like and dislike all require a selection, so each is told to re-query
                // CanExecute.
                this.RotateSelectedPhotoCommand.RaiseCanExecuteChanged();
                this.LikeSelectedPhotoCommand.RaiseCanExecuteChanged();
                this.DislikeSelectedPhotoCommand.RaiseCanExecuteChanged();
            }
        }

        public RelayCommand DeleteAllPhotosCommand { get; private set; }

        private void DeleteAllPhotos()
        {
            if (this.Category != null)
            {
                this.AllCategories.Remove(this.Category);
                this.Category.Photos.Clear();

                // The category name is read here, before Category is set to null on the next line.
                ImageService.Current.RemoveImagesWithCategory(this.Category.Category);
                this.Category = null;

                // Clearing Category does not touch the selection, since the setter only picks a
                // photo for a non-empty category, so the selection is cleared separately.
                this.SelectedPhoto = null;
            }
        }

        public bool CanDeleteAllPhotos()
        {
            return this.Category != null && this.Category.Photos != null && this.Category.Photos.Count > 0;
        }

        public RelayCommand RotateSelectedPhotoCommand { get; private set; }

        private void RotateSelectedPhoto()
        {
            if (this.SelectedPhoto != null)
            {
                // Steps through 0, 90, 180 and 270; from 270 the sum 360 wraps to 0.
                this.SelectedPhoto.RotationAngle = (this.SelectedPhoto.RotationAngle + 90.0) % 360;
            }
        }

        public bool CanRotateSelectedPhoto()
        {
            return this.SelectedPhoto != null;
        }

        public RelayCommand LikeSelectedPhotoCommand { get; private set; }

        private void LikeSelectedPhoto()
        {
            if (this.SelectedPhoto != null)
            {
                // Photo.LikesCount notifies its own change, so bound counts update without the
                // view model raising anything.
                this.SelectedPhoto.LikesCount += 1;
            }
        }

        public bool CanLikeSelectedPhoto()
        {
            return this.SelectedPhoto != null;
        }

        public RelayCommand DislikeSelectedPhotoCommand { get; private set; }

        private void DislikeSelectedPhoto()
        {
            if (this.SelectedPhoto != null)
            {
                this.SelectedPhoto.DislikesCount += 1;
            }
        }

        public bool CanDislikeSelectedPhoto()
        {
            return this.SelectedPhoto != null;
        }
    }
}
