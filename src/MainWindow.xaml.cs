using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using BuildDeployer.Console;
using BuildDeployer.ViewModel;
using RSG.Base.Configuration;
using RSG.Editor.Controls;

namespace BuildDeployer
{
 /// <summary>
 /// The application's main form.
 /// </summary>
 public partial class MainWindow : RsMainWindow
 {
  #region Instance Variables

  private Thread _LoadingDataThread;

  #endregion // Instance Variables

  #region Controller Methods
  public static IConfig g_Config;

  /// <summary>
  /// The loading prompt starts first so it shows while config, devkit queries and the build scan
  /// run here. It is stopped once they finish.
  /// </summary>
  public MainWindow()
  {
      InitializeComponent();
      StartLoadingData();
      init();
      populateView();
      EndLoadingData();
  }
  #endregion // Controller Methods
    public static void init()
    {
        g_Config = ConfigFactory.CreateConfig();

    }
  void populateView()
  {
      _BuildPath.Text = BuildUtils.BuildFolder;
      // Must run before the IP and SDK fields are read, since it fills them.
      ConsoleUtils.Init();
      
      _ListBox.ItemsSource = BuildUtils.returnBuilds();
      _IP.Text = ConsoleUtils.IP_Default_Orbis;

      _Studio.Text = g_Config.Studios.ThisStudio.FriendlyName;
      _SDK.Text = ConsoleUtils.SDK_Orbis;
  }

  /// <summary>
  /// Loading data prompt thread.
  /// </summary>
  private void StartLoadingData()
  {
      _LoadingDataThread = new Thread(LoadingDataPrompt);
      // WPF windows need an STA thread. As a background thread it won't keep the process alive.
      _LoadingDataThread.SetApartmentState(ApartmentState.STA);
      _LoadingDataThread.IsBackground = true;
      _LoadingDataThread.Start();
  }

  /// <summary>
  /// Finishes loading any parts of the screen
  /// </summary>
  private void EndLoadingData()
  {
      if (_LoadingDataThread != null &&
          _LoadingDataThread.IsAlive)
      {
          _LoadingDataThread.Abort();
      }
  }

  public void LoadingDataPrompt()
  {
      LoadingWindow win = new LoadingWindow();
      win.Show();
      // Runs a message loop for the loading window until this thread is stopped.
      Dispatcher.Run();
  }


  /// <summary>
  /// The button's DataContext is its BuildFiles row from the template, whose m_Path goes to
  /// runDeploy.
  /// </summary>
  private void Button_Deploy(object sender, RoutedEventArgs e)
  {
      // This is a simple click handler

      // Let's get the buttons instance
      var b = sender as Button;
      // And the Values the button is bound to
      var c = b.DataContext;
      // Converted to a valid value
      var buildPath = c as BuildFiles;


      BuildUtils.runDeploy(buildPath.m_Path); 
      
  }




  private void RsMainWindow_Loaded_1(object sender, RoutedEventArgs e)
  {

  }
 }
} // BuildDeployer namespace
