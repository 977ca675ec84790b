using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BuildDeployer.Tests
{
    public class JobTests : IDisposable
    {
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
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        [Fact]
        public void Deploy_RunsTheBankreleaseScriptBelowTheBuildAndWaitsForIt()
        {
            string script = WriteScript("orbis_dev_ng_108/a/b/DeployOrbis_bankrelease.bat");

            BuildUtils.runDeply(Path.Combine(_Root, "orbis_dev_ng_108"));

            Assert.True(File.Exists(script + ".ran"));
        }

        [Fact]
        public void Deploy_RunsNothingWithoutABankreleaseScript()
        {
            string script = WriteScript("orbis_dev_ng_108/DeployOrbis_beta.bat");

            BuildUtils.runDeply(Path.Combine(_Root, "orbis_dev_ng_108"));

            Assert.False(File.Exists(script + ".ran"));
        }
    }
}
