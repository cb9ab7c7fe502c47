#pragma warning disable 1591

namespace PhotoBrowser
{
    /// <summary>
    /// Application root. Sets up the first frame on launch and answers XAML type lookups through a
    /// lazily created provider.
    /// </summary>
    public sealed class App : global::Windows.UI.Xaml.Application, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IXamlMetadataProvider
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;
        /// <summary>
        /// Created on the first GetXamlType call and shared by both overloads.
        /// </summary>
        private global::PhotoBrowser.PhotoBrowser_XamlTypeInfo.XamlTypeInfoProvider _provider;
        public App()
        {
            this.InitializeComponent();
            this.Suspending += OnSuspending;
        }
        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used when the application is launched to open a specific file, to display
        /// search results, and so forth.
        /// </summary>
        /// <param name="args">Details about the launch request and process.</param>
        protected override void OnLaunched(global::Windows.ApplicationModel.Activation.LaunchActivatedEventArgs args)
        {
            // If the app is already running, the window already holds a Frame. It is reused so its
            // navigation stack is kept.
            global::Windows.UI.Xaml.Controls.Frame rootFrame = global::Windows.UI.Xaml.Window.Current.Content as global::Windows.UI.Xaml.Controls.Frame;
            if (rootFrame == null)
            {
                rootFrame = new global::Windows.UI.Xaml.Controls.Frame();
                global::Windows.UI.Xaml.Window.Current.Content = rootFrame;
            }
            // Navigate only when the frame shows no page, so reactivating does not replace the
            // page on screen.
            if (rootFrame.Content == null)
            {
                // Navigate returns false when the page cannot be created. Launch then fails with
                // an exception instead of leaving an empty window.
                if (!rootFrame.Navigate(typeof(global::PhotoBrowser.MainPage), args.Arguments))
                {
                    throw new global::System.Exception("Failed to create initial page");
                }
            }
            global::Windows.UI.Xaml.Window.Current.Activate();
            // This runs after the first navigation, so MainPage's constructor and OnNavigatedTo
            // execute before the helper is initialized.
            GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();
        }
        /// <summary>
        /// Invoked when application execution is being suspended.  Application state is saved
        /// without knowing whether the application will be terminated or resumed with the contents
        /// of memory still intact.
        /// </summary>
        /// <param name="sender">The source of the suspend request.</param>
        /// <param name="e">Details about the suspend request.</param>
        private void OnSuspending(object sender, global::Windows.ApplicationModel.SuspendingEventArgs e)
        {
            // Nothing is saved, so the deferral completes at once. Any async save added here must
            // finish before Complete is called.
            var deferral = e.SuspendingOperation.GetDeferral();
            deferral.Complete();
        }
        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            this.DebugSettings.BindingFailed += (sender, args) =>
            {
                global::System.Diagnostics.Debug.WriteLine(args.Message);
            };
            this.UnhandledException += (sender, e) =>
            {
                if (global::System.Diagnostics.Debugger.IsAttached) global::System.Diagnostics.Debugger.Break();
            };
        }
        /// <summary>
        /// Connect()
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            default:
                break;
            }
            this._contentLoaded = true;
        }
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            if (_provider == null)
            {
                _provider = new global::PhotoBrowser.PhotoBrowser_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByType(type);
        }
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            if (_provider == null)
            {
                _provider = new global::PhotoBrowser.PhotoBrowser_XamlTypeInfo.XamlTypeInfoProvider();
            }
            return _provider.GetXamlTypeByName(fullName);
        }
        public global::Windows.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            // The app declares no XAML namespace definitions.
            return new global::Windows.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}

#pragma warning restore 1591
