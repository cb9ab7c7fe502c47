namespace PhotoBrowser
{
    /// <summary>
    /// The start. App.cs holds the whole App with no App.xaml, so no Main is generated for it.
    /// </summary>
    public static class Program
    {
        static void Main(string[] args)
        {
            global::Windows.UI.Xaml.Application.Start((p) => new App());
        }
    }
}
