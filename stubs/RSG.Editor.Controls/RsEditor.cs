// A plain stand-in for the RSG.Editor application framework and RSG.Base.Configuration, which can't
// be had: only the members that BuildDeployer calls. It leaves out the framework's themes, layout
// persistence and the studios' tools configuration files.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RSG.Editor
{
    public enum ApplicationMode
    {
        Client,
    }

    public abstract class RsApplication : Application
    {
        public abstract string AuthorEmailAddress { get; }

        public abstract string UniqueName { get; }

        /// <summary>
        /// Read by the real framework only; this stand-in keeps no layout.
        /// </summary>
        protected virtual bool MakeLayoutPersistent
        {
            get { return false; }
        }

        protected abstract Window CreateMainWindow();

        /// <summary>
        /// The stand-in applies no theme, so windows keep the system's look.
        /// </summary>
        public void SetTheme(RSG.Editor.Controls.ApplicationTheme theme)
        {
        }

        /// <summary>
        /// Creates the app's main window and runs the app with it until the app shuts down.
        /// </summary>
        public static void OnEntry(RsApplication app, ApplicationMode mode)
        {
            app.Run(app.CreateMainWindow());
        }
    }
}

namespace RSG.Editor.Controls
{
    public enum ApplicationTheme
    {
        DarkTheme,
    }

    public class RsWindow : Window
    {
    }

    public class RsMainWindow : RsWindow
    {
    }

    public class RsMessageBox
    {
        private readonly List<Button> _Buttons = new List<Button>();

        public string Text { get; set; }

        public string Caption { get; set; }

        public void AddButton(string content, long value, bool isDefault, bool isCancel)
        {
            _Buttons.Add(new Button { Content = content, Tag = value, IsDefault = isDefault, IsCancel = isCancel });
        }

        /// <summary>
        /// Shows Text under the title Caption in a modal box and returns the value of the button
        /// that closed it, or 0 when none did.
        /// </summary>
        public long ShowMessageBox()
        {
            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = Text, Margin = new Thickness(0, 0, 0, 12) });
            Window box = new Window { Title = Caption, Content = panel, SizeToContent = SizeToContent.WidthAndHeight };
            long result = 0;
            foreach (Button button in _Buttons)
            {
                button.Click += (sender, e) => { result = (long)button.Tag; box.Close(); };
                panel.Children.Add(button);
            }

            box.ShowDialog();
            return result;
        }
    }
}

namespace RSG.Base.Configuration
{
    public interface IConfig
    {
        StudioCollection Studios { get; }
    }

    public class StudioCollection
    {
        public Studio ThisStudio { get; internal set; }
    }

    public class Studio
    {
        public string FriendlyName { get; internal set; }
    }

    public static class ConfigFactory
    {
        /// <summary>
        /// This studio is the machine's own domain, as no studios' configuration is to be had.
        /// </summary>
        public static IConfig CreateConfig()
        {
            return new Config();
        }

        private class Config : IConfig
        {
            public StudioCollection Studios { get; } = new StudioCollection
            {
                ThisStudio = new Studio { FriendlyName = Environment.UserDomainName },
            };
        }
    }
}
