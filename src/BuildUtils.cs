/*
 * Scans a fixed build share for dated build folders and runs a deploy script from a chosen build.
 * returnBuilds probes the share with validateAccess. For each top-level folder it then uses
 * findValidDirs to find the directory holding orbis builds, and lists that directory's matching
 * subfolders as BuildFiles under one BuildDef. runDeploy later receives one row's path. The static
 * build and platform fields fix the name filters and the script name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BuildDeployer.Command;
using BuildDeployer.ViewModel;

namespace BuildDeployer
{
    class BuildUtils
    {
        enum Platform
        {
            bankrelease,
            beta,
            release,
        }
        public static List<BuildDef> tempList;
        enum Build
        {
            orbis,
            durango,
        }
        public static string BuildFolder = "N:/RALVERIX/Builds/GTA5/";
        static Build build = Build.orbis;
        /// <summary>
        /// Picks the deploy script name: with bankrelease, runDeploy searches for
        /// DeployOrbis_bankrelease.bat.
        /// </summary>
        static Platform platform = Platform.bankrelease;
        static List<string> validbuilds = new List<string>();
        static private int MaximumDepth = 3;
    
        static public void runDeploy(string dir)
        {
            // Searches dir and all its subfolders. If several files match, only the first array
            // element runs, and runCmd blocks until the script exits; with no match nothing
            // happens.
            FileInfo[] files = new DirectoryInfo(dir).GetFiles(string.Format("DeployOrbis_{0}.bat",platform.ToString()), SearchOption.AllDirectories);
            if (files.Length >0)
                ExecuteCommand.runCmd(files[0].FullName);
        }

        

        /// <summary>
        /// Depth-first search for a folder that has a child whose lowercased name contains the
        /// build name; returns that folder or null. From a date folder at depth 0, children are
        /// tested, then grandchildren at depth 1, and so on up to depth 3, so matches up to four
        /// levels down are found.
        /// </summary>
        static private DirectoryInfo findValidDirs(DirectoryInfo dir, int currentDepth, DirectoryInfo validDir, Build build = Build.orbis)
        {
            var directories = dir.GetDirectories();
            foreach (var item in directories)
            {
                if (item.Name.ToLower().Contains(build.ToString()))
                {
                    validDir = item.Parent;
                    break;
                }
            }

            if (validDir == null && currentDepth < MaximumDepth)
            {
                foreach (var item in directories)
                {
                    validDir = findValidDirs(item, currentDepth + 1, validDir: validDir);
                    if (validDir != null) break;
                }
            }
            return validDir;
        }

        static public List<BuildDef> returnBuilds()
        {
            tempList = new List<BuildDef>();
            // A failed probe yields an empty list, so the view shows no builds.
            if (!validateAccess()) return tempList;

            DirectoryInfo rootFoldersBuilds = new DirectoryInfo(BuildFolder);
            //get each build date folder yyyy_mm_dd
            foreach (var rootdir in rootFoldersBuilds.GetDirectories())
            {
                BuildDef tempBuildDef = new BuildDef(rootdir.Name);
                //find all the descendants with orbis (orbis must be within 3 levels of the root)
                DirectoryInfo validParents = findValidDirs(rootdir, 0,null, Build.orbis);

                // Date folders with no orbis directory are left out of the result.
                if (validParents != null)
                {
                    DirectoryInfo root = new DirectoryInfo(validParents.FullName);

                    #region Linq Query
                    var selectedBuilds = from p in root.EnumerateDirectories()
                                         orderby p.CreationTime descending
                                         select p.Name;

                    // Keeps names that, lowercased, contain the build name and dev_ng but not
                    // durango; this uses the static build field, not a parameter.
                    IEnumerable<string> query = from word in selectedBuilds.ToList()
                                                where word.ToLower().Contains(build.ToString()) && word.ToLower().Contains("dev_ng") & !word.ToLower().Contains("durango")
                                                select word;


                    #endregion

                    foreach (var item in query)
                    {
                        BuildFiles temp = new BuildFiles();
                        temp.m_Name = item;
                        temp.m_Path = Path.Combine(validParents.FullName, item);
                        // This test is case-sensitive, unlike the filter above: a name with 108
                        // and without upper-case MASTER is tagged as the base build, and other
                        // rows keep null notes.
                        if (item.Contains("108") && (!item.Contains("MASTER")))
                            temp.m_Notes = "Base Build";

                        tempBuildDef.m_BuildFiles.Add(temp);
                    }
                    tempList.Add(tempBuildDef);
                }
            }
            return tempList;
        }
        /// <summary>
        /// A share that can't be reached (not mapped, not found, no rights) shows a message box
        /// and returns false. An unmapped drive or unreachable share comes as an unexpected Win32
        /// error, an InvalidOperationException.
        /// </summary>
        static bool validateAccess()
        {
            try
            {
                
                // Used only as a probe: the returned security data is discarded, and any exception
                // listed below means the share cannot be read.
                Directory.GetAccessControl(BuildFolder);
                return true;
            }catch (Exception e) when (e is UnauthorizedAccessException || e is IOException || e is InvalidOperationException)
            {
                RSG.Editor.Controls.RsMessageBox messageBox = new RSG.Editor.Controls.RsMessageBox();
                messageBox.Text = string.Format("Unable to access Folder {0}\nPlease make sure you have permission to access this Folder",BuildFolder);
                messageBox.Caption = "No Builds Found!!!!";
                messageBox.AddButton("Continue", 0L, false, false);
                messageBox.ShowMessageBox();
                return false;
            }
        }

    }
}
