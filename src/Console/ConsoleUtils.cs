/*
 * Queries the PS4 target manager through orbis-ctrl for the default console, its info and its
 * name. Each raw output is stored in a static property that the main window reads after Init. Each
 * query is a separate blocking process run. The Durango properties are instance members and are
 * not set here.
 */
using System;
using System.ComponentModel;
using BuildDeployer.Command;

namespace BuildDeployer.Console
{
    internal class ConsoleUtils : INotifyPropertyChanged
    {
        public static string IP_Default_Orbis { get; set; }
        public static string IP_Name_Orbis { get; set; }
        public static string SDK_Orbis { get; set; }
        public string IP_Default_Durango { get; set; }
        public string IP_Name_Durango { get; set; }
        public string SDK_Durango { get; set; }
        private static string ps4_ctrltool = "c:/Program Files (x86)/SCE/ORBIS/Tools/Target Manager Server/bin/orbis-ctrl.exe";
        private static string ps4_runtool = "c:/Program Files (x86)/SCE/ORBIS/Tools/Target Manager Server/bin/orbis-run.exe";

        /// <summary>
        /// Runs the tool three times in turn, and each run blocks until it exits. Where the tool
        /// is not installed the fields stay empty.
        /// </summary>
        public static void Init()
        {
            // A Win32Exception, as when the tool is missing, stops the sequence at the failing
            // call, so later properties keep their earlier values, which are null before any
            // success.
            try
            {
                getDefaultConsoleID();
                getConsoleInfo();
                getConsoleName();
            }
            catch (Win32Exception)
            {
            }
        }
            public static void getDefaultConsoleID()
        {
            IP_Default_Orbis = ExecuteCommand.runCmd(ps4_ctrltool, "default", true);
        }

        public static void getConsoleInfo()
        {
            SDK_Orbis=  ExecuteCommand.runCmd(ps4_ctrltool, "info", true);
        }

        public static void getConsoleName()
        {
            IP_Name_Orbis =  ExecuteCommand.runCmd(ps4_ctrltool, "name", true);
        }

        /// <summary>
        /// Starts with an empty handler so raising never meets null.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        private void RaisePropertyChanged(string PropertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
