/*
 * Supplies the app's photo list from a built-in table of picture file names and categories,
 * reached through the single shared instance in Current. The list is built on the first request
 * and cached. Removing a category prunes that cached list, so later GetPhotos calls return the
 * pruned list rather than rebuilding it.
 */
using System;
using System.Collections.Generic;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;

using PhotoBrowser.Model;

namespace PhotoBrowser.Services
{
    public class ImageService
    {
        private static ImageService _current;
        public static ImageService Current
        {
            get
            {
                if (_current == null)
                    _current = new ImageService();

                return _current;
            }
        }

        private List<Photo> _photos;

        public IList<Photo> GetPhotos()
        {
            if (_photos == null)
            {
                // Entries alternate file name then category, so the array length must stay even;
                // an odd count would make photos[i + 1] throw.
                var photos = new[]
                {
                    "Autumn Trees 2007.jpg",                    "Nature",
                    "Beetle on Azalea.jpg",                     "Nature",
                    "Blue Marbles Render.jpg",                  "Computer Graphics",
                    "Christmas Silver Blue Glitter Poinsettias.png",  "Christmas",
                    "Christmas Tree Butterfly Fruit.jpg",       "Christmas",
                    "Christmas Under the Sea Tree Purple.jpg",  "Christmas",
                    "Cucumber Beetle on Pumpkin.jpg",           "Nature",
                    "Fall Crisp Blue Lake.png",                 "Nature",
                    "MFOS Synth Board 2.png",                   "Electronics",
                    "MMID 302 Union Bridge Dec 15, 2004.png",   "Trains",
                    "Nebula.jpg",                               "Computer Graphics",
                    "Plasma Chamber.jpg",                       "Computer Graphics",
                    "Shadowed Pumpkin.jpg",                     "Nature",
                    "Synth Background.jpg",                     "Electronics",
                    "Synth Panel.jpg",                          "Electronics"   
                };

                _photos = new List<Photo>();
                for (int i = 0; i < photos.Length; i += 2)
                {
                    var name = photos[i];
                    var category = photos[i + 1];
                    // Each name must contain a dot: for "Nebula.jpg" the URI becomes
                    // ms-appx:/Pictures/Nebula.jpg and the display name "Nebula", while a name
                    // without a dot makes Substring throw.
                    _photos.Add(new Model.Photo() {
                        ImageUri = new Uri("ms-appx:/Pictures/" + name),
                        DisplayName = name.Substring(0, name.LastIndexOf('.')),
                        Category = category,
                        LikesCount = 9001});
                }
            }

            // Callers get the cached list itself, so edits made through it persist for every later
            // caller.
            return _photos;
        }

        public void RemoveImagesWithCategory(string category)
        {
            // Does nothing before the first GetPhotos call; category matching is exact and
            // case-sensitive.
            _photos?.RemoveAll(s => s.Category == category);
        }
    }
}
