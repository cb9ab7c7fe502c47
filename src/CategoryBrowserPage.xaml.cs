/*
 * Shows one category of photos: the page binds its XAML to whatever object navigation passes in,
 * and its back button returns to the previous page in the frame.
 */
#pragma warning disable 1591

namespace PhotoBrowser
{
    public sealed partial class CategoryBrowserPage : global::Windows.UI.Xaml.Controls.Page
    {
        public CategoryBrowserPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // MainPage passes a CategoryBrowserViewModel with AllCategories and Category set.
            this.DataContext = e.Parameter;
        }

        private void OnBackClick(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Going back is skipped when the frame has no page history, as when this page was
            // shown first.
            if (this.Frame.CanGoBack)
            {
                this.Frame.GoBack();
            }
        }
    }
}

#pragma warning restore 1591
