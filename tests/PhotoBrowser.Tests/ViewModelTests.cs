/*
 * Drives MainViewModel and CategoryBrowserViewModel together, as the pages do. The main model
 * groups the shared service's photos, and a category model is then pointed at one of those groups.
 * The tests check selection, when each command can run, rotation, like counts, and a deletion that
 * reaches both the groups and the service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using PhotoBrowser.Model;
using PhotoBrowser.Services;
using PhotoBrowser.ViewModel;

using Xunit;

namespace PhotoBrowser.Tests
{
    /// <summary>
    /// The view models work on the shared ImageService.Current. The tests of one class run one at a
    /// time, and each starts from a new shared instance, so a deleted category does not leak into the
    /// next test.
    /// </summary>
    public class ViewModelTests
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so this field and the
        /// constructor's reset run again before every test.
        /// </summary>
        private readonly MainViewModel _main = new MainViewModel();

        public ViewModelTests()
        {
            // If the private static field is renamed, GetField returns null and the chained
            // SetValue throws NullReferenceException, so every test in the class fails while it is
            // being constructed.
            typeof(ImageService).GetField("_current", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Loading after the reset makes the groups come from the fresh service, not from one
            // an earlier test changed.
            _main.LoadPhotos();
        }

        /// <summary>
        /// As MainPage.OnCategoryHeaderClick joins them.
        /// </summary>
        private CategoryBrowserViewModel OpenCategory(string name)
        {
            var vm = new CategoryBrowserViewModel();
            vm.AllCategories = _main.Photos;
            // Single throws when no group or more than one group has the name, so a category
            // already deleted fails here at once.
            vm.Category = _main.Photos.Single(c => c.Category == name);
            return vm;
        }

        [Fact]
        public void LoadPhotos_GroupsByCategoryInFirstAppearanceOrder()
        {
            // Counts follow service order: Nature, at 0, 1, 6, 7 and 12, gives 5 and comes first;
            // Trains, only at 9, comes last with 1.
            var expected = new[] { "Nature:5", "Computer Graphics:3", "Christmas:3", "Electronics:3", "Trains:1" };
            Assert.Equal(expected, _main.Photos.Select(c => c.Category + ":" + c.Photos.Count));
            Assert.All(_main.Photos, c => Assert.All(c.Photos, p => Assert.Equal(c.Category, p.Category)));

            // A second load must give the same groups and not doubled counts, because LoadPhotos
            // builds a new collection each time.
            _main.LoadPhotos();

            Assert.Equal(expected, _main.Photos.Select(c => c.Category + ":" + c.Photos.Count));
        }

        [Fact]
        public void SettingCategory_SelectsFirstPhotoAndEnablesCommands()
        {
            var vm = OpenCategory("Christmas");

            Assert.Same(vm.Category.Photos[0], vm.SelectedPhoto);
            Assert.True(vm.RotateSelectedPhotoCommand.CanExecute(null));
            Assert.True(vm.LikeSelectedPhotoCommand.CanExecute(null));
            Assert.True(vm.DislikeSelectedPhotoCommand.CanExecute(null));
            Assert.True(vm.DeleteAllPhotosCommand.CanExecute(null));
        }

        [Fact]
        public void EmptyOrNullCategory_KeepsTheSelection()
        {
            var vm = OpenCategory("Trains");
            var selected = vm.SelectedPhoto;

            // An empty group, and then null, leave the previous photo selected but turn delete-all
            // off.
            vm.Category = new PhotoCategory() { Category = "Empty", Photos = new List<Photo>() };
            Assert.Same(selected, vm.SelectedPhoto);
            Assert.False(vm.DeleteAllPhotosCommand.CanExecute(null));

            vm.Category = null;
            Assert.Same(selected, vm.SelectedPhoto);
            Assert.False(vm.DeleteAllPhotosCommand.CanExecute(null));
        }

        [Fact]
        public void NoSelectedPhoto_PhotoCommandsCannotExecute()
        {
            // A model that never got a category has no selection, so none of its commands can run.
            var vm = new CategoryBrowserViewModel();

            Assert.False(vm.RotateSelectedPhotoCommand.CanExecute(null));
            Assert.False(vm.LikeSelectedPhotoCommand.CanExecute(null));
            Assert.False(vm.DislikeSelectedPhotoCommand.CanExecute(null));
            Assert.False(vm.DeleteAllPhotosCommand.CanExecute(null));
        }

        [Fact]
        public void Rotate_TurnsAQuarterAndWrapsToZero()
        {
            var vm = OpenCategory("Nature");

            var angles = new List<double>();
            // Four quarter turns: 0 becomes 90, 180, 270, and then 360 wraps back to 0.
            for (int i = 0; i < 4; i++)
            {
                vm.RotateSelectedPhotoCommand.Execute(null);
                angles.Add(vm.SelectedPhoto.RotationAngle);
            }

            Assert.Equal(new[] { 90.0, 180.0, 270.0, 0.0 }, angles);
        }

        [Fact]
        public void LikeAndDislike_EachAddOne()
        {
            var vm = OpenCategory("Nature");

            vm.LikeSelectedPhotoCommand.Execute(null);
            vm.DislikeSelectedPhotoCommand.Execute(null);

            // Like takes 9001 to 9002 and dislike takes 0 to 1; neither changes the other count.
            Assert.Equal(9002, vm.SelectedPhoto.LikesCount);
            Assert.Equal(1, vm.SelectedPhoto.DislikesCount);
        }

        [Fact]
        public void DeleteAllPhotos_RemovesTheCategoryEverywhere()
        {
            var vm = OpenCategory("Nature");
            var nature = vm.Category;

            vm.DeleteAllPhotosCommand.Execute(null);

            // The Nature group is gone from the shared collection, its own list is empty and the
            // service has lost five photos, leaving 10.
            Assert.DoesNotContain(nature, _main.Photos);
            Assert.Empty(nature.Photos);
            Assert.Equal(10, ImageService.Current.GetPhotos().Count);
            Assert.DoesNotContain(ImageService.Current.GetPhotos(), p => p.Category == "Nature");
            Assert.Null(vm.Category);
            Assert.Null(vm.SelectedPhoto);
            Assert.False(vm.DeleteAllPhotosCommand.CanExecute(null));

            // A new MainViewModel over the same shared service shows the deletion lasted: the four
            // groups left keep their first-appearance order.
            var reloaded = new MainViewModel();
            reloaded.LoadPhotos();
            Assert.Equal(new[] { "Computer Graphics", "Christmas", "Electronics", "Trains" }, reloaded.Photos.Select(c => c.Category));
        }
    }
}
