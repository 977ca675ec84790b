/*
 * Tests the deploy step and the console's devkit lookup against a throwaway directory tree. Each
 * test instance makes its own random temp root and deletes it in Dispose. Scripts and the control
 * tool are written into that root and made runnable, and the console's setup runs with the root as
 * the current directory.
 */
using System;
using System.IO;
using BuildDeployer.Command;
using BuildDeployer.Console;
using Xunit;

namespace BuildDeployer.Tests
{
    public class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh root of its own.
        /// </summary>
        private readonly string _Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public void Dispose()
        {
            Directory.Delete(_Root, true);
        }

        // A script that takes a moment, then leaves a mark beside itself.
        private string WriteScript(string relativePath)
        {
            string path = Path.Combine(_Root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "#!/bin/sh\nsleep 1\ntouch \"$0.ran\"\n");
            return SetRunBit(path);
        }

        private static string SetRunBit(string path)
        {
            // The quotes keep paths with spaces, such as "Program Files (x86)", as one argument to
            // chmod.
            ExecuteCommand.runCmd("chmod", "+x \"" + path + "\"");
            return path;
        }

        // Under Mono on Linux the tool's Windows path lies below the current directory.
        private void InitConsoleInRoot()
        {
            string current = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(_Root);
                ConsoleUtils.Init();
            }
            finally
            {
                // Restored in finally so a failing Init doesn't leave later tests in the temp
                // root.
                Directory.SetCurrentDirectory(current);
            }
        }

        [Fact]
        public void Deploy_RunsTheBankreleaseScriptBelowTheBuildAndWaitsForIt()
        {
            string script = WriteScript("orbis_dev_ng_108/a/b/DeployOrbis_bankrelease.bat");

            BuildUtils.runDeploy(Path.Combine(_Root, "orbis_dev_ng_108"));

            // The script sleeps a second before marking, so the mark is there only if runDeploy
            // waited for it to finish.
            Assert.True(File.Exists(script + ".ran"));
        }

        [Fact]
        public void Deploy_RunsNothingWithoutABankreleaseScript()
        {
            // A deploy script whose name lacks "bankrelease" must not be run.
            string script = WriteScript("orbis_dev_ng_108/DeployOrbis_beta.bat");

            BuildUtils.runDeploy(Path.Combine(_Root, "orbis_dev_ng_108"));

            Assert.False(File.Exists(script + ".ran"));
        }

        [Fact]
        public void ConsoleInit_ReadsTheDefaultDevkitFromTheControlTool()
        {
            string tool = Path.Combine(_Root, "c:/Program Files (x86)/SCE/ORBIS/Tools/Target Manager Server/bin/orbis-ctrl.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(tool));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "orbis-ctrl.exe"), tool);
            SetRunBit(tool);
            File.WriteAllText(tool + ".config", "<configuration><appSettings><add key=\"default\" value=\"127.0.0.1\"/>"
                + "<add key=\"info\" value=\"SDK 9.000\"/><add key=\"name\" value=\"devkit-test\"/></appSettings></configuration>");
            InitConsoleInRoot();

            Assert.Equal("127.0.0.1", ConsoleUtils.IP_Default_Orbis.Trim());
            Assert.Equal("SDK 9.000", ConsoleUtils.SDK_Orbis.Trim());
            Assert.Equal("devkit-test", ConsoleUtils.IP_Name_Orbis.Trim());
        }

        [Fact]
        public void ConsoleInit_StartsWithoutTheControlTool()
        {
            // Passes as long as Init doesn't throw when no control tool exists.
            InitConsoleInRoot();
        }
    }
}
