using System;
using System.Windows;
using RSG.Editor;
using RSG.Editor.Controls;

namespace BuildDeployer
{
    class App : RsApplication
    {
        /// <summary>
        /// Gets the email address of the author.
        /// </summary>
        public override string AuthorEmailAddress
        {
            get { return "tools.author@buildtools.example"; }
        }

        /// <summary>
        /// Gets the unique name of the application.
        /// </summary>
        public override string UniqueName
        {
            get { return "CAT"; }
        }

        /// <summary>
        /// Gets a value indicating whether the layout should be made persistent when the application exits.
        /// </summary>
        protected override bool MakeLayoutPersistent
        {
            get { return true; }
        }

        /// <summary>
        /// WPF needs the entry thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Theme and shutdown mode are set before the app is handed to OnEntry.
            App app = new App();
            app.SetTheme(ApplicationTheme.DarkTheme);
            // The app exits when the main window closes, whatever other windows are open.
            app.ShutdownMode = ShutdownMode.OnMainWindowClose;
            RsApplication.OnEntry(app, ApplicationMode.Client);
        }

        /// <summary>
        /// Instantiates a window to run inside this application.
        /// </summary>
        /// <returns>The instance of the main window.</returns>
        protected override Window CreateMainWindow()
        {
            return new MainWindow();
        }       
    }
}
