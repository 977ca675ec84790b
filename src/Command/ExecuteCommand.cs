/*
 * Starts a program with arguments, blocks until it exits, and returns its standard output when
 * redirect is set, or an empty string otherwise.
 */
using System.Diagnostics;

namespace BuildDeployer.Command
{
    class ExecuteCommand
    {
      public static string runCmd(string cmd, string arg = "", bool redirect = false)
        {
            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();

            startInfo.FileName = cmd;
            startInfo.Arguments = arg;
            startInfo.RedirectStandardOutput = redirect;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = redirect;

            process.StartInfo = startInfo;
            process.Start();
            string output = "";

            // Reading to the end before WaitForExit keeps a child that fills the output pipe from
            // blocking both processes.
            if(redirect)
                output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            process.Dispose();

            return output;
        }
    }
}
