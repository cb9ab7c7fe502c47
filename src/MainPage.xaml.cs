/*
 * Code-behind for the start page binds the page to a MainViewModel and loads its photos when the
 * page is navigated to. It then feeds the grouped view to the zoomed-out side of the semantic
 * zoom, and opens the category browser for a clicked header.
 */
#pragma warning disable 1591

namespace PhotoBrowser
{
    public sealed partial class MainPage : global::Windows.UI.Xaml.Controls.Page
    {
        private PhotoBrowser.ViewModel.MainViewModel _vm = new ViewModel.MainViewModel();

        public MainPage()
        {
            this.InitializeComponent();
            this.DataContext = _vm;
        }

        protected override void OnNavigatedTo(global::Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            _vm.LoadPhotos();

            var categoryViewSource = this.Resources["PhotoSource"] as global::Windows.UI.Xaml.Data.CollectionViewSource;
            SemanticZoomedOutView.ItemsSource = categoryViewSource.View.CollectionGroups;
        }

        private void Image_ImageFailed_1(object sender, global::Windows.UI.Xaml.ExceptionRoutedEventArgs e)
        {
            global::System.Diagnostics.Debug.WriteLine(e.ErrorMessage);
        }

        private void OnCategoryHeaderClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
            // The header's DataContext is the PhotoCategory it shows; a sender that is not a
            // FrameworkElement makes this line throw NullReferenceException.
            var category = (sender as global::Windows.UI.Xaml.FrameworkElement).DataContext as Model.PhotoCategory;

            var vm = new ViewModel.CategoryBrowserViewModel();
            // The browser gets the same collection instance, so categories it removes also leave
            // _vm.Photos.
            vm.AllCategories = _vm.Photos;
            vm.Category = category;

            this.Frame.Navigate(typeof(CategoryBrowserPage), vm);
            
        }
    }
}

#pragma warning restore 1591
