/*
 * Observable photo record whose URI, name and category are set once when it is created. Its like
 * and dislike counts and rotation angle change at run time and notify bound views.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using GalaSoft.MvvmLight;

namespace PhotoBrowser.Model
{
    public class Photo : ObservableObject
    {
        private int _likesCount = 0;
        private int _dislikesCount = 0;
        private double _rotationAngle = 0.0;

        // Private fields for public properites
        private Uri _imageUri;
        private string _displayName;
        private string _category;


        /// <summary>
        /// These three plain setters raise no PropertyChanged, so a binding sees later changes to
        /// them only when it reads them again.
        /// </summary>
        public Uri ImageUri
        {
            get { return _imageUri; }
            set { _imageUri = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public int LikesCount
        {
            get
            {
                return _likesCount;
            }
            set
            {
                // Set stores the value and raises PropertyChanged only if it differs from the
                // current one, so assigning the same count notifies nothing.
                Set(() => LikesCount, ref _likesCount, value);
            }
        }

        public int DislikesCount
        {
            get
            {
                return _dislikesCount;
            }
            set
            {
                Set(() => DislikesCount, ref _dislikesCount, value);
            }
        }

        public double RotationAngle
        {
            get
            {
                return _rotationAngle;
            }
            set
            {
                Set(() => RotationAngle, ref _rotationAngle, value);
            }
        }
    }
}
