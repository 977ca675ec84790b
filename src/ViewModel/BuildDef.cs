/*
 * View-model rows: a BuildDef is one dated build folder and owns its list of BuildFiles, each
 * holding a deployable build's name, full path and optional note.
 */
using System;
using System.Collections.Generic;

namespace BuildDeployer.ViewModel
{
    class BuildDef
    {
        public String m_Name { get; set; }
        public List<BuildFiles> m_BuildFiles { get; set; }
        public BuildDef(String baseDir)
        {
            m_BuildFiles = new List<BuildFiles>();
            m_Name = baseDir;
        }
    }
    class BuildFiles
    {
        public string m_Name { get; set; }
        public string m_Path { get; set; }
        public string m_Notes { get; set; }
                
    }
}
