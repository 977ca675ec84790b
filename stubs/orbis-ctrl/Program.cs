// A plain stand-in for the devkit's control tool orbis-ctrl, as the devkit can't be had: it answers
// the commands that BuildDeployer sends with the stand-in devkit's details from its App.config.
using System;
using System.Configuration;

namespace OrbisCtrl
{
    internal static class Program
    {
        private static readonly string[] Commands = { "default", "info", "name" };

        private static int Main(string[] args)
        {
            if (args.Length != 1 || Array.IndexOf(Commands, args[0]) < 0)
            {
                Console.Error.WriteLine("usage: orbis-ctrl default|info|name");
                return 1;
            }

            Console.WriteLine(ConfigurationManager.AppSettings[args[0]]);
            return 0;
        }
    }
}
