/*
 * Checks ImageService on its own. GetPhotos must build a fixed list of 15 photos on its first call
 * and then return that same list. RemoveImagesWithCategory must drop only the photos whose
 * category equals the argument exactly.
 */
using System;
using System.Linq;

using PhotoBrowser.Services;

using Xunit;

namespace PhotoBrowser.Tests
{
    /// <summary>
    /// Each test has an ImageService of its own, so none touches the shared ImageService.Current.
    /// </summary>
    public class ImageServiceTests
    {
        [Fact]
        public void GetPhotos_BuildsTheBuiltInListOnce()
        {
            var service = new ImageService();

            var photos = service.GetPhotos();

            Assert.Equal(15, photos.Count);
            // Nature sits at indexes 0, 1, 6, 7 and 12, so any grouping by first appearance puts
            // Nature first.
            Assert.Equal(
                new[]
                {
                    "Nature", "Nature", "Computer Graphics", "Christmas", "Christmas", "Christmas", "Nature", "Nature",
                    "Electronics", "Trains", "Computer Graphics", "Computer Graphics", "Nature", "Electronics", "Electronics"
                },
                photos.Select(p => p.Category));
            Assert.All(photos, p => Assert.Equal(9001, p.LikesCount));
            // Index 9 is the only Trains photo, and its image URI is the display name plus .png
            // under ms-appx:/Pictures.
            var bridge = photos[9];
            Assert.Equal("MMID 302 Union Bridge Dec 15, 2004", bridge.DisplayName);
            Assert.Equal(new Uri("ms-appx:/Pictures/MMID 302 Union Bridge Dec 15, 2004.png"), bridge.ImageUri);
            // Assert.Same compares references, so a second call must hand back the cached list,
            // not a rebuilt copy.
            Assert.Same(photos, service.GetPhotos());
        }

        [Fact]
        public void RemoveImagesWithCategory_RemovesOnlyExactMatches()
        {
            var service = new ImageService();
            // Before the first GetPhotos there is nothing to remove from.
            service.RemoveImagesWithCategory("Trains");
            Assert.Equal(15, service.GetPhotos().Count);

            // Matching is case-sensitive and on the whole string, so lowercase "nature" and the
            // prefix "Computer" both leave all 15.
            service.RemoveImagesWithCategory("nature");
            service.RemoveImagesWithCategory("Computer");
            Assert.Equal(15, service.GetPhotos().Count);

            service.RemoveImagesWithCategory("Nature");
            // Nature has five photos, so 15 minus 5 leaves 10.
            Assert.Equal(10, service.GetPhotos().Count);
            Assert.DoesNotContain(service.GetPhotos(), p => p.Category == "Nature");
        }
    }
}
