using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
namespace Meltator
{
    /// <summary>
    /// Owns the folder tree of one content group plus the custom action instances attached to it.
    /// Folders are held flat in a hashtable keyed by folder ID and the tree is expressed only
    /// through each folder's ParentId, so every query here is a full scan of that table.
    /// </summary>
    public class ZPFileStructure
    {
        #region Internal Private variables
        ZPFolders loFolders;
        ZPCustomActionInstances loCustomActionInstances;
        /// <summary>
        /// Scratch list shared across the recursive calls of Delete_SubFolders; it is recreated by
        /// the outermost call and cleared once that call has removed the collected folders.
        /// </summary>
        List<String> loStringList;
        #endregion

        #region CTOR
        public ZPFileStructure()
        {
            loFolders = new ZPFolders();
            loCustomActionInstances = new ZPCustomActionInstances();
        }
        #endregion

        #region Custom Action Instances
        public ZPCustomActionInstances CustomActionInstances
        {
            get
            {
                return loCustomActionInstances;
            }
            set
            {
                loCustomActionInstances = value;
            }
        }
        #endregion

        #region Properties
        public ZPFolders Folders
        {
            get { return loFolders; }
            set { loFolders = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns only the direct children of the given folder, not deeper descendants. The order
        /// follows hashtable enumeration, so it is not stable between runs.
        /// </summary>
        public ArrayList SubFoldersId(string _parentFolderId)
        {
            ArrayList lcList = new ArrayList();
            ZPFolder lcZPFolder = null;
            foreach (string ltKey in Folders.innerList.Keys)
            {
                lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                if (lcZPFolder.ParentId == _parentFolderId)
                {
                    lcList.Add(lcZPFolder.ID);
                }
                lcZPFolder = null;
            }

            return lcList;
        }

        /// <summary>
        /// Matches by file name suffix, case-insensitively, after trimming the name. Extensions
        /// should carry their dot, for example ".dll", or "mydll" would also match "dll". Each
        /// result pairs the file key with a display text, prefixed with the folder name and
        /// delimiter when requested. A file matching two listed extensions is added twice. Returns
        /// null rather than a partial list if anything throws.
        /// </summary>
        public ArrayList SearchFilesbyType(string[] _fileExtensions, bool _PreFixWithFolderName, string _delimiter)
        {
            ArrayList lcList = new ArrayList();
            ZPFolder lcZPFolder = null;
            ZPFile lcZPFile = null;
            try
            {
                foreach (string ltKey in Folders.innerList.Keys)
                {
                    lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                    foreach (string ltFileKey in lcZPFolder.Files.innerList.Keys)
                    {
                        lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltFileKey];
                        foreach (string ltFileExtension in _fileExtensions)
                        {
                            if (lcZPFile.Name.Trim().ToLower().EndsWith(ltFileExtension.ToLower()))
                            {
                                if (_PreFixWithFolderName)
                                {
                                    lcList.Add(new ZPItemWithKeyValue(ltFileKey, lcZPFolder.Name + _delimiter + lcZPFile.Name));
                                }
                                else
                                {
                                    lcList.Add(new ZPItemWithKeyValue(ltFileKey, lcZPFile.Name));
                                }
                            }
                        }
                    }
                }

                return lcList;
            }
            catch (Exception Ex)
            {
                ZHelperRoutines.LogError("ZPFIleStructure.SearchFilesbyType", Ex);
                return null;
            }
        }

        /// <summary>
        /// File IDs are matched against the keys of each folder's file table, so this returns the
        /// first folder's match and relies on file IDs being unique across folders. Returns null
        /// when nothing matches or on error.
        /// </summary>
        public ZPFile SearchFilebyID(string _fileId)
        {
            ZPFolder lcZPFolder = null;
            ZPFile lcZPFile = null;

            try
            {
                foreach (string ltKey in Folders.innerList.Keys)
                {
                    lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                    foreach (string ltFileKey in lcZPFolder.Files.innerList.Keys)
                    {
                        if (ltFileKey == _fileId)
                        {
                            lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltFileKey];
                            return lcZPFile;
                        }
                    }
                }
                return null;
            }
            catch (Exception Ex)
            {
                ZHelperRoutines.LogError("ZPFIleStructure.SearchFilebyID", Ex);
                return null;
            }
        }

        /// <summary>
        /// Callers pass false; true is reserved for the recursion. Folder keys are collected first
        /// and removed only at the end by the outermost call, because removing entries from the
        /// hashtable while enumerating its keys would throw.
        /// </summary>
        public void Delete_SubFolders(string _parentFolderID, bool _recursiveCall)
        {
            if (!_recursiveCall)
            {
                loStringList = new List<string>();
            }


            ZPFolder lcZPFolder ;
            foreach (string ltKey in Folders.innerList.Keys)
            {
                lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                if (lcZPFolder.ParentId == _parentFolderID && !lcZPFolder.IsSystemFolder)
                {
                    //remove any file from custom instances
                    CustomActionInstances.RemoveFilesMapping(lcZPFolder.GetAllFilesID());
                }
                // System folders are never deleted and the recursion does not descend into them,
                // so their own subfolders survive as well.
                if (lcZPFolder.ParentId == _parentFolderID && !lcZPFolder.IsSystemFolder)
                {
                    loStringList.Add(ltKey);
                    Delete_SubFolders(lcZPFolder.ID, true);
                    lcZPFolder = null;
                }
            }

            //all child folders would have been collected in the array list, now delete these folders
            if (!_recursiveCall)
            {
                foreach (string ltFolderKey in loStringList)
                {
                    Folders.Remove(ltFolderKey);
                }
                loStringList.Clear();
            }
        }

        /// <summary>
        /// Search all the files in the file srtucture by deployment action
        /// the IDs of the matching files are added to the supplied list
        /// </summary>
        /// <param name="_deploymentInstruction">Deployment Instruction</param>
        /// <param name="_includeSystemFolders">Whether files under system folders should be included or not</param>
        /// <param name="_fileList">An ArrayList object to be passed by reference and the result would be collected in this list</param>
        /// <returns>If any error occurred then function would return FALSE, otherwise TRUE</returns>
        public Boolean FindFilesByDeploymentActionType(FileDeploymentAction _deploymentInstruction, Boolean _includeSystemFolders, ref ArrayList _fileList)
        {
             
            ZPFolder lcZPFolder = null;
            ZPFile lcZPFile = null;

            try
            {
                foreach (string ltKey in Folders.innerList.Keys)
                {
                    lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                    if ((_includeSystemFolders == true) || (!lcZPFolder.IsSystemFolder))
                    {
                        foreach (string ltFileKey in lcZPFolder.Files.innerList.Keys)
                        {
                            lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltFileKey];
                            if (lcZPFile.DeploymentInstruction == _deploymentInstruction)
                            {
                                _fileList.Add(lcZPFile.ID);

                            }
                            lcZPFile = null;
                        }
                    }
                }
                return true;
            }

            catch (Exception Ex)
            {
                ZHelperRoutines.LogException(Ex);
                return false;
            }
            finally
            {
                lcZPFolder = null;
                lcZPFile = null;
            }
        }

        /// <summary>
        /// Gets all files count under all folders for this file structure
        /// </summary>
        public int AllFilesCount
        {
            get
            {
                ZPFolder lcZPFolder = null;
                int lnCounter = 0;
                foreach (string ltKey in Folders.innerList.Keys)
                {
                    lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                    lnCounter = lnCounter + lcZPFolder.Files.Count;
                }

                return lnCounter;
            }
        }
        /// <summary>
        /// Gets all non-system folders count under all the folders for this file structure
        /// </summary>
        public int FoldersCountNonSystem
        {
            get
            {

                ZPFolder lcZPFolder = null;
                int lnCounter = 0;
                try
                {
                    foreach (string ltKey in Folders.innerList.Keys)
                    {
                        lcZPFolder = (ZPFolder)Folders.innerList[ltKey];
                        if (lcZPFolder.IsSystemFolder == false)
                        {
                            lnCounter++;
                        }
                        lcZPFolder = null;
                    }
                    return lnCounter;
                }
                catch (Exception)
                {
                    return 0;
                }
                finally
                {
                    lcZPFolder = null;
                }
            }
        }

        /// <summary>
        /// This function validates all the folders in this file structure to be ready for compilation
        /// </summary>
        /// <param name="_exception">An ArrayList object to be passed by reference that would collect all the validation faults as exceptions</param>
        /// <param name="_contentGroup">Content group name which is passed to each exception to uniquely identify the conent group in the GUI</param>
        /// <param name="_serverName">Name of the Server to generate meaningful error messages</param>
        /// <returns>True if validation is verified and no faults found</returns>
        [System.ComponentModel.Description("Check all folders in the collection for all verification checks that must be passed for validating package for deployment purpose.")]
        public bool ValidateFoldersForCompilation(ref ArrayList _exception, string _contentGroup, string _serverName)
        {

            Boolean lbResult = true;

            ZPFolder lcZPFolder = null;
            string ltErrorDescription = "";

            foreach (string ltKey in Folders.innerList.Keys)
            {
                lcZPFolder = (ZPFolder)Folders.innerList[ltKey];

                //if fixed name folder then root folder must be specified
                if ((lcZPFolder.IsFixedNameFolder == true) && (lcZPFolder.IsSystemFolder == false) && (lcZPFolder.Path.Trim().Length == 0))
                {
                    ltErrorDescription = @"The '" + lcZPFolder.Name + "' folder created under '" + _serverName + "' server is a fixed path folder but the installation directory has not been specified. Full installation path must be provided for this folder and same path would be used during installation.";
                    _exception.Add(new CompilationException(ltErrorDescription, _contentGroup, false));
                    lbResult = false;
                }
                lcZPFolder  = null;
            }//end loop



            return lbResult;
        }

        /// <summary>
        /// This function validates all the files in this file structure to be ready for compilation
        /// </summary>
        /// <param name="_exception">An ArrayList object to be passed by reference that would collect all the validation faults as exceptions</param>
        /// <param name="_contentGroup">Content group name which is passed to each exception to uniquely identify the conent group in the GUI</param>
        /// <returns>True if validation is verified and no faults found</returns>
        [System.ComponentModel.Description("Check all files in the collection for all verification checks that must be passed for validating package for deployment purpose.")]
        public bool ValidateFilesForCompilation( ref ArrayList _exception,string _contentGroup)
        {

            Boolean lbResult = true;

            //collect files groupby assembly runtime version
            ArrayList lcAssemblyRuntimeVersion = new ArrayList();
            
            //verify all assemblies pre-requisites if they had selected for Assembly Cache Action
            if (!ValidateFilesForCompilation_VerifyGACFolder(ref _exception, ref lcAssemblyRuntimeVersion, _contentGroup))
            {
                lbResult = false;
            }

            //make sure that all the selected assemblies are compiled using same runtime version
            if (lcAssemblyRuntimeVersion.Count > 1)
            {
                lbResult = false;
                string ltRuntimeVerions = "";
                foreach (string ltRuntimeVersion in lcAssemblyRuntimeVersion)
                {
                    if (ltRuntimeVerions.Length > 0)
                    {
                        ltRuntimeVerions += ",";
                    }
                    ltRuntimeVerions += ltRuntimeVersion;
                    

                }
                _exception.Add(new CompilationException("The selected Assembly files have been compiled using different .Net CLR Versions (" + ltRuntimeVerions + ")", _contentGroup, true));
            }

            //lets look for duplicate or different reference file for the same file  within all content groups
            if (!ValidateFilesForCompilation_CheckFilesDuplication(ref _exception,_contentGroup))
            {
                lbResult = false;
            }

          
            return lbResult;

        }

        /// <summary>
        /// validate that all the assemblies included under the system folder named $GAC$ has all the pre-requsites verified
        /// such as, the assemblies has to be a strongly named assembly, the full assembly name must match with 
        /// the assembly's own reference name and the version of the assemblies which
        /// to be installed must be specified
        /// </summary>
        /// <param name="_exception">An ArrayList object to be passed by reference. It would collect all the validation faults as exceptions.</param>
        /// <param name="_assemblyRuntimeVersion">An ArrayList object to be passed by reference. It would collect all the .Net Runtime versions on which all the assemblies are compiled.</param>
        /// <returns>True if verification is complete and no fault found</returns>
        private bool ValidateFilesForCompilation_VerifyGACFolder(ref ArrayList _exception, ref ArrayList _assemblyRuntimeVersion, string _contentGroup)
        {

            ZPFolder lcZPFolder = null;
            ZPFile lcZPFile = null;
            Boolean lbResult = true;
            Boolean lbIsAssemblyIntegrityVerified = false;

            //if system folder $GAC$ does not exists 
            if (!Folders.innerList.ContainsKey("$GAC$"))
            {
                //nothing to do, exit out of the function
                return true;
            }

            lcZPFolder = (ZPFolder)Folders.innerList["$GAC$"];
            bool lbHasStrongName;
            bool lbFileNameValidated;
            bool lbHasVersion;
            foreach (string ltFileKey in lcZPFolder.Files.innerList.Keys)
            {
                lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltFileKey];

                //make sure the file exists
                if (!System.IO.File.Exists (lcZPFile.FullPath))
                {
                    lbResult = false;
                }
                //otherwise load the assembly and verify the strong name exists
                else
                {
                    // Reset for each file so that flags from the previous assembly cannot carry
                    // over into this one.
                    lbHasStrongName   = false;
                    lbFileNameValidated = false;
                    lbHasVersion = false;

                    lbIsAssemblyIntegrityVerified = ZHelperRoutines.ValidateAssemblyIntegrity(lcZPFile.FullPath, out lbHasStrongName, out lbFileNameValidated, out lbHasVersion, ref _assemblyRuntimeVersion);
                    if (lbIsAssemblyIntegrityVerified == false)
                    {
                        _exception.Add(new CompilationException("The Assembly '" + lcZPFile.FullPath + "' could not be verified. Please ensure it is a Strong Name Assembly and meet all preconditions to install in Assembly Cache.", _contentGroup, true));
                    }
                    else
                    {
                        if (lbHasStrongName == false)
                        {
                            _exception.Add(new CompilationException("The Assembly '" + lcZPFile.FullPath + "' is not signed with Strong Name.", _contentGroup, false));
                        }
                        if (lbFileNameValidated == false)
                        {
                            _exception.Add(new CompilationException("The File Name of Assembly '" + lcZPFile.FullPath + "' is different than the 'Assembly Name'.", _contentGroup, true));
                        }
                        if (lbHasVersion == false)
                        {
                            _exception.Add(new CompilationException("The Version not defined for Assembly '" + lcZPFile.FullPath + "'.", _contentGroup, true));
                        }
                    }
                    // Once any file has failed, the result stays false. Otherwise it becomes true
                    // only if integrity, strong name, file name and version all pass.
                    if (lbResult == true)
                    {
                        lbResult = ((lbIsAssemblyIntegrityVerified == false) || (lbHasStrongName == false) || (lbFileNameValidated == false)) ? false : lbHasVersion;
                    }
                }
            } //end loop


            lcZPFolder = null;
            lcZPFile = null;
            return lbResult;
        }


        /// <summary>
        /// This function takes a collection of all the files selected by all users and then check
        /// that all the files are selected with the consistent action. E.g., if a file with same path and name has
        /// been selected with two different actions then it will be raised as an error
        /// </summary>
        /// <param name="_exception">An ArrayList object to be passed by reference. It would collect all the validation faults as exceptions</param>
        /// <param name="_contentGroup">Content group name which is passed to each exception to uniquely identify the conent group in the GUI</param>
        /// <returns>True if verification is complete and no fault found</returns>
        private bool ValidateFilesForCompilation_CheckFilesDuplication(ref ArrayList _exception,string _contentGroup)
        {
            List<ZPFileInfo> lcFileInfo = null;
            ZPFolder lcZPFolder;
            ZPFile lcZPFile;
            ArrayList lcResult;
            ArrayList lcReportedFiles = new ArrayList();
            try
            {
                int lnExceptionBeforeCount = _exception.Count;

                //Get FileInfo List for all files collected under all source folders for this contet group
                lcFileInfo = GetAllFileInfo();


                //if list is empty, which means contetnt group is empty then there is nothing to check
                if (lcFileInfo.Count == 0)
                {
                    return true;
                }

                
                foreach (string ltFolderKey in Folders.innerList.Keys)
                {

                            lcZPFolder = (ZPFolder)Folders.innerList[ltFolderKey];
                            foreach (string ltKey in lcZPFolder.Files.innerList.Keys)
                            {
                                lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltKey];
                                //search this file in all the components
                                lcResult = FindDuplicateFilesByLocations(lcZPFile.FullPath, ref _exception, ref lcFileInfo);
                                if (lcResult != null)
                                {
                                    foreach (string ltFiles in lcResult)
                                    {
                                        if (!lcReportedFiles.Contains(ltFiles))
                                        {
                                            lcReportedFiles.Add(ltFiles);
                                            _exception.Add(new CompilationException("Files with same name (" + ltFiles + ") but with different size/date exists in different folders.", _contentGroup, true));
                                        }
                                    }
                                    lcResult = null;
                                    lcZPFile = null;
                                }
                            }
                   
                        lcZPFolder = null;


                }//end loop
                
                //if new exceptions found
                if (lnExceptionBeforeCount != _exception.Count)
                {
                    return false;
                }
                else
                {
                    return true;
                }


            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                lcFileInfo = null;
            }
        }


        /// <summary>
        /// Search all the files in the file structure with the same name as the one provided and then compare them.
        /// </summary>
        /// <param name="_lookupFilePath">File name to compare with</param>
        /// <param name="_exception">Exception collection to add exception to in case of any</param>
        private ArrayList  FindDuplicateFilesByLocations(string _lookupFilePath, ref ArrayList _exception)
        {

            ArrayList lcMatchingFileInfo = new ArrayList();
            FileInfo lcSourceFileInfo = new FileInfo(_lookupFilePath);
            if (lcSourceFileInfo == null)
            {
                _exception.Add(new CompilationException("The file '" + _lookupFilePath + "' can't be loaded for validation", true));
                return lcMatchingFileInfo;
            }

             ZPFolder   lcZPFolder ;
                foreach (string ltFolderKey in   Folders.innerList.Keys)
                {

                    lcZPFolder = (ZPFolder)Folders.innerList[ltFolderKey];
                    foreach (string ltKey in lcZPFolder.Files.innerList.Keys)
                    {
                        ZPFile lcZPFile = null;
                        FileInfo lcTargetFileInfo = null;
                        lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltKey];
                        
                        lcTargetFileInfo = new FileInfo(lcZPFile.FullPath);
                        if (lcTargetFileInfo == null)
                        {
                            _exception.Add(new CompilationException("The file '" + lcZPFile.FullPath + "' can't be loaded for validation", true));
                            
                        }
                        else
                        {

                            //if not the same file
                            if (lcTargetFileInfo.FullName != lcSourceFileInfo.FullName)
                            {

                                //if both files have same names
                                if (lcTargetFileInfo.Name == lcSourceFileInfo.Name)
                                {
                                    // Times are compared as formatted strings, so differences
                                    // below the formatted precision, such as sub-second
                                    // differences, are not treated as a mismatch.
                                    if ((lcTargetFileInfo.LastWriteTime.ToString() != lcSourceFileInfo.LastWriteTime.ToString())
                                        ||
                                        (lcTargetFileInfo.Length != lcSourceFileInfo.Length)
                                        )
                                    {
                                        lcMatchingFileInfo.Add(lcSourceFileInfo.Name);
                                    }//end length check
                                } //end comparision of both files
                            } //end same file check

                        } //end if fileinfo loaded

                    }//end loop for each file in folder
                lcZPFolder = null;
            } //end loop for each folder
            lcSourceFileInfo = null;
            return lcMatchingFileInfo;
        }

        /// <summary>
        /// Variant that works against the snapshot from GetAllFileInfo, so file metadata is read
        /// from disk once per check rather than once per comparison. Files are told apart by full
        /// path and matched by name only, with name case significant. Errors are swallowed and the
        /// partial list is returned.
        /// </summary>
        private ArrayList FindDuplicateFilesByLocations(string _lookupFilePath, ref ArrayList _exception, ref List<ZPFileInfo> _fileInfoList)
        {

            ArrayList lcMatchingFileInfo = new ArrayList();
            FileInfo lcSourceFileInfo;
            try
            {

                //load file reference
                lcSourceFileInfo = new FileInfo(_lookupFilePath);
                if (lcSourceFileInfo == null)
                {
                    _exception.Add(new CompilationException("The file '" + _lookupFilePath + "' cannot be loaded for validation", true));
                    return lcMatchingFileInfo;
                }


                //search each item in collection 
                foreach (ZPFileInfo lcTargetFileInfo in _fileInfoList)
                {

                    //if not the same file
                    if (lcTargetFileInfo.FullName != lcSourceFileInfo.FullName)
                    {

                        //if both files have same names
                        if (lcTargetFileInfo.Name == lcSourceFileInfo.Name)
                        {
                            if ((lcTargetFileInfo.LastWriteTime.ToString() != lcSourceFileInfo.LastWriteTime.ToString())
                                ||
                                (lcTargetFileInfo.Length != lcSourceFileInfo.Length)
                                )
                            {
                                lcMatchingFileInfo.Add(lcSourceFileInfo.Name);
                            }//end length check
                        } //end comparision of both files
                    } //end same file check

                } //end loop for each file in collection
                return lcMatchingFileInfo;
            }
            catch (Exception)
            {

            }
            finally
            {
                lcSourceFileInfo = null;
            }
            return lcMatchingFileInfo;
        }



        /// <summary>
        /// Builds a metadata snapshot of every file in every folder. Reading Length on a missing
        /// file throws, which ends the scan silently and returns only the entries gathered so far.
        /// </summary>
        private List<ZPFileInfo> GetAllFileInfo()
        {
            List<ZPFileInfo> lcFileInfo = new List<ZPFileInfo>();

            ZPFolder lcZPFolder = null;
            ZPFile lcZPFile = null;
            FileInfo lcFileInfoTemp = null;
            try
            {
                foreach (string ltFolderKey in Folders.innerList.Keys)
                {
                    lcZPFolder = (ZPFolder)Folders.innerList[ltFolderKey];
                    foreach (string ltKey in lcZPFolder.Files.innerList.Keys)
                    {
                        lcZPFile = null;
                        lcFileInfoTemp = null;
                        lcZPFile = (ZPFile)lcZPFolder.Files.innerList[ltKey];

                        
                        lcFileInfoTemp = new FileInfo(lcZPFile.FullPath);
                        if (lcFileInfoTemp != null)
                        {
                            lcFileInfo.Add(new ZPFileInfo(lcFileInfoTemp));
                        }

                    }
                }
            }
            catch (Exception)
            {
 
            }
            finally
            {
                lcFileInfoTemp = null;
                lcZPFile = null;
                lcZPFolder = null;
            }
            return lcFileInfo;
        }
        #endregion

    }
}
