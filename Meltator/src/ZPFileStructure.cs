/*
 * Holds a package's folder collection and custom action instances, and answers queries over the
 * folders and the files inside them: child folder lookup, search by extension or key, counts and
 * deployment-action filtering. Every query walks Folders.innerList and then each folder's
 * Files.innerList by key. Deleting a folder tree drops the custom action file mappings of each
 * removed folder as it goes, and removes all collected folders at the end. The compilation checks
 * append CompilationException entries to a list owned by the caller and return false on any
 * failure. The file check verifies the $GAC$ folder's assemblies, then compares every file against
 * a one-time snapshot of disk metadata to find same-named files that differ; ZPFileInfo is that
 * snapshot, with an optional MD5 hash.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Meltator
{
    public class ZPFileStructure
    {       
        private ZPFolders loFolders = null;
        private ZPCustomActionInstances loCustomActionInstances = null;
        /// <summary>
        /// Keys of folders to delete, shared by one outer Delete_SubFolders call and all the nested
        /// calls it makes. It is created only when a call passes false for the recursive flag, and
        /// it is cleared once those folders are removed.
        /// </summary>
        private List<string> loStringList = null;       
        /// <summary>
        /// Both collections start empty, so Folders and CustomActionInstances are non-null unless a
        /// setter assigns null.
        /// </summary>
        public ZPFileStructure()
        {
            loFolders = new ZPFolders();
            loCustomActionInstances = new ZPCustomActionInstances();
        }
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
        public ZPFolders Folders
        {
            get
            {
                return loFolders;
            }
            set
            {
                loFolders = value;
            }
        }

        /// <summary>
        /// Returns the IDs of direct children only, not deeper descendants, by scanning every
        /// folder for a ParentId equal to the given one. The folder's ID property is added, not its
        /// collection key.
        /// </summary>
        public ArrayList SubFoldersId(string _parentFolderId)
        {
            ArrayList loChildFoldersList = new ArrayList();
            ZPFolder loZPFolder = null;
            foreach (string TFolderId in Folders.innerList.Keys)
            {
                loZPFolder = (ZPFolder)Folders.innerList[TFolderId];
                if (loZPFolder.ParentId == _parentFolderId)
                {
                    loChildFoldersList.Add(loZPFolder.ID);
                }
                loZPFolder = null;
            }
            return loChildFoldersList;
        }

        /// <summary>
        /// Returns key/value items whose key is the file's collection key and whose value is the
        /// file name, optionally prefixed with the folder name and the delimiter; null means an
        /// error was logged. Example: folder Bin, delimiter "/", file Setup.DLL and extension .dll
        /// give the value Bin/Setup.DLL.
        /// </summary>
        public ArrayList SearchFilesbyType(string[] _fileExtensions, bool _PreFixWithFolderName, string _delimiter)
        {

            ArrayList loSearchList = new ArrayList();
            ZPFolder loFolder = null;
            ZPFile loFile = null;
            try
            {
                
                foreach (string TfolderKey in Folders.innerList.Keys)
                {
                    loFolder = (ZPFolder)Folders.innerList[TfolderKey];
                    foreach (string TFileKey in loFolder.Files.innerList.Keys)
                    {

                        loFile = (ZPFile)loFolder.Files.innerList[TFileKey];
                        foreach (string ItemExt in _fileExtensions)
                        {
                            // The file name is trimmed and lowercased, but the extension is only
                            // lowercased, so an extension with surrounding spaces never matches. A
                            // file whose name ends with two of the listed extensions, such as .dll
                            // and dll, is added once per match.
                            if (loFile.Name.Trim().ToLower().EndsWith(ItemExt.ToLower()))
                            {
                                if (_PreFixWithFolderName)
                                {
                                    // The value uses the untrimmed file name.
                                    loSearchList.Add(new ZPItemWithKeyValue(TFileKey, loFolder.Name + _delimiter + loFile.Name));
                                }
                                else
                                {
                                    loSearchList.Add(new ZPItemWithKeyValue(TFileKey, loFile.Name));
                                }
                            }
                        }

                    }

                }

                return loSearchList;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError("ZPFIleStructure.SearchFilesbyType", ex);
                return null;
            }
        }

        /// <summary>
        /// Compares the given ID with the keys of each folder's file collection, not with the
        /// ZPFile.ID property. It returns the first match in folder enumeration order, and null
        /// when nothing matches or after a logged error.
        /// </summary>
        public ZPFile SearchFilebyID(string _fileId)
        {
            
            ZPFolder loFolder = null;
            ZPFile loFile = null;

            try
            {
                foreach (string TfolderKey in Folders.innerList.Keys)
                {
                    loFolder = (ZPFolder)Folders.innerList[TfolderKey];
                    foreach (string TFileKey in loFolder.Files.innerList.Keys)
                    {
                        if (TFileKey == _fileId)
                        {
                            loFile = (ZPFile)loFolder.Files.innerList[TFileKey];
                            return loFile;
                        }
                    }

                }
                return null;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogError("ZPFIleStructure.SearchFilebyID", ex);
                return null;
            }

        }


        /// <summary>
        /// Call with false from outside: that call creates the shared key list, and the nested
        /// calls it makes with true add to it. Each direct child that is not a system folder is
        /// queued and its subtree is walked the same way, so a system folder also keeps every
        /// folder below it.
        /// </summary>
        public void Delete_SubFolders(string _parentFolderID, bool _recursiveCall)
        {
            if (!_recursiveCall)
                loStringList = new List<string>();

            ZPFolder loFolder = null;
            
            foreach (string ItemKey in Folders.innerList.Keys)
            {
                loFolder = (ZPFolder)Folders.innerList[ItemKey];
                
                // File mappings are dropped for every direct child that is removed; a system folder
                // is kept, and so are its files' mappings.
                if (loFolder.ParentId == _parentFolderID && !loFolder.IsSystemFolder)
                    CustomActionInstances.RemoveFilesMapping(loFolder.GetAllFilesID());
                
                if (loFolder.ParentId == _parentFolderID && !loFolder.IsSystemFolder)
                {
                    loStringList.Add(ItemKey);                    
                    Delete_SubFolders(loFolder.ID, true);
                    loFolder = null;
                }

            }

            // Removal waits until the outermost call finishes, so the folder collection is not
            // changed while this call and the nested ones are still walking its keys.
            if (!_recursiveCall)
            {
                foreach(string ItemKey in loStringList)
                Folders.Remove(ItemKey);
                loStringList.Clear();                
            }            

        }
        /// <summary>
        /// Appends to the caller's list without clearing it, adding the ID property of each
        /// matching file; system folders are skipped unless requested. On an exception it logs and
        /// returns false, and any IDs already added stay in the list.
        /// </summary>
        public bool FindFilesByDeploymentActionType(FileDeploymentAction _deploymentInstruction, bool _includeSystemFolders, ref ArrayList _fileList)
        {
            ZPFolder oFolder = null;
            ZPFile oFile = null;

            try
            {
                foreach (string fldrKey in Folders.innerList.Keys)
                {
                    oFolder = (ZPFolder)Folders.innerList[fldrKey];
                    if (_includeSystemFolders || !oFolder.IsSystemFolder)
                    {

                        foreach (string fileKey in oFolder.Files.innerList.Keys)
                        {
                            oFile = (ZPFile)oFolder.Files.innerList[fileKey];
                            if (oFile.DeploymentInstruction == _deploymentInstruction)
                            {
                                _fileList.Add(oFile.ID);
                            }
                            oFile = null;


                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ZHelperRoutines.LogException(ex);
                return false;
            }
            finally
            {
                oFolder = null;
                oFile = null;
            }


        }

        /// <summary>
        /// Counts the files in every folder, system folders included.
        /// </summary>
        public int AllFilesCount
        {
            get
            {
                ZPFolder oFolder = null;
                int fileCount = 0;
                foreach (string TfolderKey in Folders.innerList.Keys)
                {
                    oFolder = (ZPFolder)Folders.innerList[TfolderKey];
                    fileCount = fileCount + oFolder.Files.Count;
                }
                return fileCount;
            }

        }

        /// <summary>
        /// Counts the folders whose IsSystemFolder is false; any exception yields 0.
        /// </summary>
        public int FoldersCountNonSystem
        {
            get
            {
                ZPFolder oFolder = null;
                int folderCount = 0;

                try
                {
                    foreach (string TfolderKey in Folders.innerList.Keys)
                    {

                        oFolder = (ZPFolder)Folders.innerList[TfolderKey];
                        if (!oFolder.IsSystemFolder)
                        {
                            folderCount = folderCount + 1;
                        }
                        oFolder = null;
                    }
                    return folderCount;
                }
                catch (Exception)
                {
                    return 0;

                }
                finally
                {
                    oFolder = null;
                }
            }

        }
        /// <summary>
        /// Adds an error (not a warning) CompilationException for each fixed-path, non-system folder
        /// whose path is empty or whitespace, and then returns false.
        /// </summary>
        [Description("Check all folders in the collection for all verification checks that must be passed for validating package for deployment purpose.")]
        public bool ValidateFoldersForCompilation(ref ArrayList _exception, string _contentGroup, string _serverName)
        {
            bool OverAllStatus = true;
            ZPFolder oFolder = null;
            string lerrText = "";

            foreach (string TfolderKey in Folders.innerList.Keys)
            {
                oFolder = (ZPFolder)Folders.innerList[TfolderKey];
                // System folders and folders that are not fixed-name pass whatever their Path
                // holds.
                if (oFolder.IsFixedNameFolder && !oFolder.IsSystemFolder && oFolder.Path.Trim().Length == 0)
                {
                    lerrText = "The '" + oFolder.Name + "' folder created under '" + _serverName + "' server is a fixed path folder but the installation directory has not been specified. Full installation path must be provided for this folder and same path would be used during installation.";
                    _exception.Add(new CompilationException(lerrText, _contentGroup, false));
                    OverAllStatus = false;
                }
                oFolder = null;
            }            

            return OverAllStatus;
        }

        /// <summary>
        /// Runs the $GAC$ assembly check, then the CLR version check, then the duplicate-name
        /// check. Each check runs even if an earlier one failed, and the result is false if any of
        /// them fails.
        /// </summary>
        [Description("Check all files in the collection for all verification checks that must be passed for validating package for deployment purpose.")]
        public bool ValidateFilesForCompilation(ref ArrayList _exception, string _contentGroup)
        {
            bool OverAllStatus = true;
            string lerrText = "";

            ArrayList lAssemblyRuntimeVersion = new ArrayList();
            if (!this.ValidateFilesForCompilation_VerifyGACFolder(ref _exception, ref lAssemblyRuntimeVersion, _contentGroup))
            {
                OverAllStatus = false;
            }
            
            // The GAC check fills this list with runtime versions. More than one entry means mixed
            // CLR versions, and the entries are joined with commas, so entries A and B appear as
            // (A,B) in the message.
            if (lAssemblyRuntimeVersion.Count > 1)
            {
                OverAllStatus = false;
                foreach (string TRversion in lAssemblyRuntimeVersion)
                {
                    if (lerrText.Length > 0)
                        lerrText = lerrText + ",";
                    lerrText = lerrText + TRversion;

                }                
                _exception.Add(new CompilationException("The selected Assembly files have been compiled using different .Net CLR Versions (" + lerrText + ")", _contentGroup, true));
            }

            if (!this.ValidateFilesForCompilation_CheckFilesDuplication(ref _exception, _contentGroup))
            {
                OverAllStatus = false;
            }
            return OverAllStatus;
        }
        /// <summary>
        /// Returns true when the package has no $GAC$ folder. A file missing on disk makes the
        /// result false and is skipped without adding an exception entry.
        /// </summary>
        private bool ValidateFilesForCompilation_VerifyGACFolder(ref ArrayList _exception, ref ArrayList _assemblyRuntimeVersion, string _contentGroup)
        {
            ZPFolder loFolder = null;
            ZPFile loFile = null;
            bool loOverAllStatus = true;
            bool lbAssemblyVerified = false;

            if (!Folders.innerList.ContainsKey("$GAC$"))
            {
                return true;
            }
            else
            {
                loFolder = (ZPFolder)Folders.innerList["$GAC$"];
            }

            bool lsignedStrongName = false;
            bool lnameFlag=false;
            bool lverFlag=false ;

            foreach (string fileKey in loFolder.Files.innerList.Keys)
            {
                loFile = (ZPFile)loFolder.Files.innerList[fileKey];
                if (!File.Exists(loFile.FullPath))
                {
                    loOverAllStatus = false;
                    continue;
                }

                lsignedStrongName = false;
                lnameFlag = false;
                lverFlag = false;
                // Returns whether the assembly could be verified. Its out parameters report
                // whether the assembly is strong-name signed, whether its file name matches its
                // assembly name and whether a version is defined, and it receives the shared
                // runtime version list by reference.
                lbAssemblyVerified = ZHelperRoutines.ValidateAssemblyIntegrity(loFile.FullPath, out lsignedStrongName, out lnameFlag, out lverFlag, ref _assemblyRuntimeVersion);
                if (!lbAssemblyVerified)
                {
                    _exception.Add(new CompilationException("The Assembly '" + loFile.FullPath + "' could not be verified. Please ensure it is a Strong Name Assembly and meet all preconditions to install in Assembly Cache.", _contentGroup, true));
                }
                else
                {
                    if (!lsignedStrongName)
                    {
                        _exception.Add(new CompilationException("The Assembly '" + loFile.FullPath + "' is not signed with Strong Name.", _contentGroup, false));
                    }
                    if (!lnameFlag)
                    {
                        _exception.Add(new CompilationException("The File Name of Assembly '" + loFile.FullPath + "' is different than the 'Assembly Name'.", _contentGroup, true));
                    }
                    if (!lverFlag)
                    {
                        _exception.Add(new CompilationException("The Version not defined for Assembly '" + loFile.FullPath + "'.", _contentGroup, true));
                    }
                }
                // Once the status is false it stays false; otherwise it becomes true only if all
                // four checks passed. Example: verified, signed and name matching but with no
                // version gives false.
                if (loOverAllStatus)
                    loOverAllStatus = (!lbAssemblyVerified || !lsignedStrongName || !lnameFlag ? false : lverFlag);


            }
            loFolder = null;
            loFile = null;

            return loOverAllStatus;
        }
        /// <summary>
        /// Takes one snapshot of every file's disk metadata, then compares each file against it.
        /// Both files of a differing pair find each other, but each name is reported only once. The
        /// result is true only if the exception list did not grow during this call, so an entry
        /// added by the lookup also counts as a failure; any thrown exception yields false.
        /// </summary>
        private bool ValidateFilesForCompilation_CheckFilesDuplication(ref ArrayList _exception, string _contentGroup)
        {

            List<ZPFileInfo> lsourceFileInfo = null;
            ZPFolder loFolder = null;
            ZPFile loFile = null;
            ArrayList lduplicateFileNames = null;
            ArrayList lduplicateReportedFileNames = new ArrayList();
            int lexceptionCount = _exception.Count;

            try
            {

                lsourceFileInfo = this.GetAllFileInfo();
                // An empty snapshot leaves nothing to compare.
                if (lsourceFileInfo.Count == 0)
                {
                    return true;
                }



                foreach (string folderKey in Folders.innerList.Keys)
                {
                    loFolder = (ZPFolder)Folders.innerList[folderKey];
                    foreach (string fileKey in loFolder.Files.innerList.Keys)
                    {
                        loFile = (ZPFile)loFolder.Files.innerList[fileKey];
                        lduplicateFileNames = this.FindDuplicateFilesByLocations(loFile.FullPath, ref _exception, ref lsourceFileInfo);
                        if (lduplicateFileNames != null)
                        {
                            foreach (string innerElement in lduplicateFileNames)
                            {
                                // The reported-names list keeps one message per name across all
                                // files.
                                if (!lduplicateReportedFileNames.Contains(innerElement))
                                {
                                    lduplicateReportedFileNames.Add(innerElement);
                                    _exception.Add(new CompilationException("Files with same name (" + innerElement + ") but with different size/date exists in different folders.", _contentGroup, true));
                                }
                            }
                            lduplicateFileNames = null;
                            loFile = null;
                        }
                    }
                    loFolder = null;
                }

                if (lexceptionCount == _exception.Count)
                    return true;
                else
                    return false;


            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                lsourceFileInfo = null;
            }


        }
        /// <summary>
        /// Makes the same comparison as the overload below, but builds a fresh FileInfo for every
        /// file in every folder on each call instead of using a snapshot.
        /// </summary>
        private ArrayList FindDuplicateFilesByLocations(string _lookupFilePath, ref ArrayList _exception)
        {
            ArrayList loDuplicateFileNames = new ArrayList();

            ZPFolder loFolder = null;
            ZPFile loFile = null;
            FileInfo sourceFile = new FileInfo(_lookupFilePath);

            if (sourceFile == null)
            {
                _exception.Add(new CompilationException("The file '" + _lookupFilePath + "' can't be loaded for validation", true));
                return loDuplicateFileNames;
            }

            FileInfo destinationFile = null;
            foreach (string folderKey in Folders.innerList.Keys)
            {
                loFolder = (ZPFolder)Folders.innerList[folderKey];
                foreach (string fileKey in loFolder.Files.innerList.Keys)
                {
                    loFile = null;
                    destinationFile = null;
                    loFile = (ZPFile)loFolder.Files.innerList[fileKey];

                    destinationFile = new FileInfo(loFile.FullPath);
                    if (destinationFile == null)
                    {
                        _exception.Add(new CompilationException("The file '" + loFile.FullPath + "' can't be loaded for validation", true));
                    }
                    else
                    {
                        if (destinationFile.FullName == sourceFile.FullName)
                        {//skip the lookup file
                            continue;
                        }
                        if (destinationFile.Name == sourceFile.Name)
                        {
                            DateTime tm = destinationFile.LastWriteTime;
                            if (tm.ToString() != sourceFile.LastWriteTime.ToString() || destinationFile.Length != sourceFile.Length)
                            {
                                loDuplicateFileNames.Add(sourceFile.Name);
                            }
                        }
                    }
                }
            }
            sourceFile = null;
            destinationFile = null;
            loFile = null;
            loFolder = null;
            return loDuplicateFileNames;
        }
        /// <summary>
        /// Returns the lookup file's name once for each snapshot entry that has the same name and a
        /// different full path, and whose write time or length differs, so the same name can appear
        /// several times. Names compare case-sensitively. Any exception is swallowed, and the names
        /// found so far are returned.
        /// </summary>
        private ArrayList FindDuplicateFilesByLocations(string _lookupFilePath, ref ArrayList _exception, ref List<ZPFileInfo> _fileInfoList)
        {
            ArrayList loDuplicateFileNames = new ArrayList();

            FileInfo sourceFile = null;

            try
            {
                sourceFile = new FileInfo(_lookupFilePath);
                if (sourceFile == null)
                {
                    _exception.Add(new CompilationException("The file '" + _lookupFilePath + "' cannot be loaded for validation", true));
                    return loDuplicateFileNames;
                }


                foreach (ZPFileInfo fInfo in _fileInfoList)
                {
                    if (fInfo.FullName == sourceFile.FullName)
                    {//skip the lookup file
                        continue;
                    }
                    if (fInfo.Name == sourceFile.Name)
                    {

                        // Write times compare through their default string form, which stops at
                        // whole seconds, so times less than a second apart count as equal.
                        // Example: two app.config files of 120 and 140 bytes are flagged even when
                        // their times match.
                        if (fInfo.LastWriteTime.ToString() != sourceFile.LastWriteTime.ToString() || fInfo.Length != sourceFile.Length)
                        {
                            loDuplicateFileNames.Add(sourceFile.Name);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                sourceFile = null;
            }




            return loDuplicateFileNames;
        }
        /// <summary>
        /// Builds a ZPFileInfo for each file in every folder. The ZPFileInfo constructor reads
        /// FileInfo.Length, which throws for a file missing on disk. The catch then returns the
        /// entries gathered so far, so files later in the walk are left out.
        /// </summary>
        private List<ZPFileInfo> GetAllFileInfo()
        {
            List<ZPFileInfo> lloFileDetails = new List<ZPFileInfo>();

            ZPFolder loFolder = null;
            ZPFile loFile = null;
            FileInfo loFileInfo = null;
            try
            {

                foreach (string folderKey in Folders.innerList.Keys)
                {
                    loFolder = (ZPFolder)Folders.innerList[folderKey];
                    foreach (string fileKey in loFolder.Files.innerList.Keys)
                    {
                        loFile = null;
                        loFileInfo = null;
                        loFile = (ZPFile)loFolder.Files.innerList[fileKey];

                        loFileInfo = new FileInfo(loFile.FullPath);
                        if (loFileInfo != null)
                        {
                            lloFileDetails.Add(new ZPFileInfo(loFileInfo));
                        }
                    }
                }
                return lloFileDetails;
            }
            catch (Exception)
            {
                return lloFileDetails;
            }
            finally
            {
                loFileInfo = null;
                loFile = null;
                loFolder = null;
            }


        }
    }


    /// <summary>
    /// A snapshot of a file's write time, length, full name and name, taken at construction. Hash
    /// stays empty unless the hashing constructor is asked to fill it.
    /// </summary>
    public class ZPFileInfo
    {
        public DateTime LastWriteTime;
        public long Length;
        public string FullName = "";
        public string Name = "";
        public string Hash = "";

        public ZPFileInfo()
        {

        }
        public ZPFileInfo(FileInfo _fileInfo)
        {
            this.LastWriteTime = _fileInfo.LastWriteTime;
            this.Length = _fileInfo.Length;
            this.FullName = _fileInfo.FullName;
            this.Name = _fileInfo.Name;
        }
        /// <summary>
        /// With the flag set, the file is read and hashed during construction, and a read error
        /// propagates out of the constructor.
        /// </summary>
        public ZPFileInfo(FileInfo _fileInfo, bool _generateFileHash)
        {
            this.LastWriteTime = _fileInfo.LastWriteTime;
            this.Length = _fileInfo.Length;
            this.FullName = _fileInfo.FullName;
            this.Name = _fileInfo.Name;
            if (_generateFileHash)
            {
                this.Hash = GetMD5HashCode(_fileInfo.FullName);
            }
        }

        /// <summary>
        /// Hashes the other file now and compares the resulting text with the stored hash. A read
        /// error or any other exception gives false.
        /// </summary>
        public bool HashCompare(string _fileTocompareWith)
        {
            try
            {
                string LgenHash = GetMD5HashCode(_fileTocompareWith);

                if (LgenHash == this.Hash)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Returns the MD5 digest as lowercase hex with no separators. BitConverter gives 0A-FF for
        /// the bytes 0x0A and 0xFF, which becomes 0aff, so a full digest is 32 characters.
        /// Exceptions are not caught here; the finally block only drops references.
        /// </summary>
        private string GetMD5HashCode(string _filePath)
        {
            FileStream fileSourceStream = null;
            MD5CryptoServiceProvider MD5Generator = null;
            byte[] bytHash = null;
            string StrHashdata = "";
            try
            {
                fileSourceStream = File.OpenRead(_filePath);
                fileSourceStream.Position = 0;
                MD5Generator = new MD5CryptoServiceProvider();
                bytHash = MD5Generator.ComputeHash(fileSourceStream);
                if (bytHash != null)
                {
                    StrHashdata = BitConverter.ToString(bytHash);
                    StrHashdata = StrHashdata.Replace("-", "").ToLower();
                }
                fileSourceStream.Close();
                fileSourceStream.Dispose();
                return StrHashdata;
            }
            finally
            {
                fileSourceStream = null;
                MD5Generator = null;
            }
        }

    }



}
