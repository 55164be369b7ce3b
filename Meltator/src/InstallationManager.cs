/*
 * Holds an IMConfigStore built from a solution file path, exposes it with a solution-loaded flag,
 * and saves the solution through that store. SaveSolution passes an empty path to the store, while
 * SaveSolutionAs passes a path picked from a save dialog.
 */
using System;
using System.Windows;
using System.DirectoryServices;
using System.Net.Sockets;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using System.Management.Automation.Runspaces;


namespace Meltator
{
    public class InstallationManager
    {


        [Description("The Config Store Instance that is used by Installation Manager")]
        private IMConfigStore _ConfigStore = null;
        [Description("Get/Set flag to indicate if a solution file is loaded")]
        private bool _IsSolutionLoaded = false;

        #region Public OR Internal properties


        public IMConfigStore ConfigStore
        {
            get
            {
                return _ConfigStore;
            }
            set
            {
                _ConfigStore = value;
            }
        }

        public bool IsSolutionLoaded
        {
            get
            {
                return _IsSolutionLoaded;
            }
            set
            {
                _IsSolutionLoaded = value;
            }

        }


        #endregion



        [Description("Update Solution Data Tables based on date in Config Store and then Save Solution file on disk")]
        public bool SaveSolution()
        {
            // The store's boolean result is returned unchanged.
            return ConfigStore.SaveSolutionToDisk("");
        }



        [Description("Update Solution Data Tables based on date in Config Store and then Save Solution file on disk")]
        public bool SaveSolutionAs()
        {
            try
            {
                string SolutionFileFullPath = "";
                SolutionFileFullPath = ZHelperRoutines.ShowDialog_SaveAs("xml files (*.xml)|*.xml|All files (*.*)|*.*", "", "");
                // A path that is empty or only whitespace skips saving and still returns true.
                if (SolutionFileFullPath.Trim().Length > 0)
                {
                    return ConfigStore.SaveSolutionToDisk(SolutionFileFullPath);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {

                // Any exception, whether from the dialog or from the store, is logged under this
                // method's name and reported as false.
                ZHelperRoutines.LogError("InstallationManager.SaveSolutionAs", ex);
                return false;
            }
        }




        public InstallationManager(string _solutionFileFullPath)
        {
            // Both save methods use ConfigStore without a null check, so they rely on it being set
            // here.
            ConfigStore = new IMConfigStore(_solutionFileFullPath);
        }

    }
}
