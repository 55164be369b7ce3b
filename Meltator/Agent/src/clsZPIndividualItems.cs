/*
 * Holds the in-memory model of deployment content. ZPFile carries one file's identity, paths and
 * FileDeploymentAction, ZPFiles keys ZPFile objects by ID in a Hashtable, and ZPFolders does the
 * same for ZPFolder objects. Both collections expose their Hashtable through innerList, which
 * ZPFileStructure enumerates and casts directly, so entries put in that way skip the checks in
 * Add. Keys must be unique strings: a second Add with the same ID throws from Hashtable. ZPFile
 * also converts between FileDeploymentAction values, their enum-name strings and their display
 * text.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Meltator
{
    public class ZPFile
    {
        #region Private Internal variables
        /// <summary>
        /// ZPFileStructure filters files by comparing this value with a requested action.
        /// </summary>
        FileDeploymentAction lFileDeploymentAction;
        string ltFileID = "";
        string ltFileName = "";
        string ltFullPath = "";
        /// <summary>
        /// ModifiedOn and Version are kept as text, and they are set only by the seven-argument
        /// constructor or by their setters.
        /// </summary>
        string ltModifiedOn = "";
        string ltVersion = "";
        string ltFolderID = "";
        string ltServerID = "";
        /// <summary>
        /// TargetPath and ServerId are set by no constructor, only by their setters.
        /// </summary>
        string ltTargetPath = "";
        #endregion

        #region Public Properties 
        public  string TargetPath
        {
            get {return ltTargetPath;}
            set {ltTargetPath = value;}
        }
        public  string ID
        {
            get { return ltFileID; }
            set { ltFileID = value; }
        }

        public  string Name
        {
            get { return ltFileName; }
            set { ltFileName = value; }
        }

        public  string FullPath
        {
            get { return ltFullPath; }
            set { ltFullPath  = value; }
        }

        public  string ModifiedOn
        {
            get { return ltModifiedOn; }
            set { ltModifiedOn = value; }
        }

        public  string Version
        {
            get { return ltVersion; }
            set { ltVersion = value; }
        }

        public  string FolderID
        {
            get { return ltFolderID; }
            set { ltFolderID = value; }
        }

        public  string ServerId
        {
            get { return ltServerID; }
            set { ltServerID = value; }
        }

        public FileDeploymentAction DeploymentInstruction
        {
            get { return lFileDeploymentAction; }
            set { lFileDeploymentAction = value; }
        }

        /// <summary>
        /// Compares the text with each member's enum name using case-sensitive ordinal equality.
        /// "Action_ReplaceIfExist" maps to Action_ReplaceIfExist, while "action_replaceifexist",
        /// null or any other text falls through to NoAction.
        /// </summary>
        public FileDeploymentAction GetDeploymentAcionByID(string _deploymentActionID)
        {
            FileDeploymentAction lcTmp;
            if (_deploymentActionID ==  FileDeploymentAction.Action_CopyIfNotExists.ToString())
            {
                lcTmp = FileDeploymentAction.Action_CopyIfNotExists;
            }
            else if (_deploymentActionID == FileDeploymentAction.Action_ReplaceIfExist.ToString())
            {
                lcTmp = FileDeploymentAction.Action_ReplaceIfExist;
            }
            else if (_deploymentActionID == FileDeploymentAction.Condition_MustNotPreExist.ToString())
            {
                lcTmp = FileDeploymentAction.Condition_MustNotPreExist;
            }
            else if (_deploymentActionID == FileDeploymentAction.Condition_MustPreExist.ToString())
            {
                lcTmp = FileDeploymentAction.Condition_MustPreExist;
            }
            else if (_deploymentActionID == FileDeploymentAction.Action_RemoveIfExists.ToString())
            {
                lcTmp = FileDeploymentAction.Action_RemoveIfExists;
            }
            else
            {
                lcTmp = FileDeploymentAction.NoAction;
            }
            return lcTmp;
            
        }

        /// <summary>
        /// Passes the action's integer value as the item key within the ZPFileAttributes resource
        /// group. Any value other than the five named actions gets the NoAction text.
        /// </summary>
        public string GetDeploymentAcionTextByID(FileDeploymentAction _deploymentActionID)
        {
            string lcDescription;
            if (_deploymentActionID == FileDeploymentAction.Action_CopyIfNotExists)
            {
                lcDescription = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)FileDeploymentAction.Action_CopyIfNotExists);
            }
            else if (_deploymentActionID == FileDeploymentAction.Action_ReplaceIfExist )
            {
                lcDescription = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)FileDeploymentAction.Action_ReplaceIfExist);
            }
            else if (_deploymentActionID == FileDeploymentAction.Condition_MustNotPreExist)
            {
                lcDescription = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)FileDeploymentAction.Condition_MustNotPreExist);
            }
            else if (_deploymentActionID == FileDeploymentAction.Condition_MustPreExist)
            {
                lcDescription = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)FileDeploymentAction.Condition_MustPreExist);
            }
            else if(_deploymentActionID == FileDeploymentAction.Action_RemoveIfExists)
            {
                lcDescription = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)FileDeploymentAction.Action_RemoveIfExists);
            }
            else
            {
                lcDescription = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.ZPFileAttributes, (int)FileDeploymentAction.NoAction);
            }
            return lcDescription;

        }

       

        #endregion

        #region CTOR
        public ZPFile()
        {
        }
        public ZPFile(string _Name)
        {
            this.Name = _Name;
        }
        public ZPFile(string _ID, string _Name)
        {
            this.ID = _ID;
            this.Name = _Name;
        }
        /// <summary>
        /// Version, ModifiedOn and FolderID stay empty with this overload.
        /// </summary>
        public ZPFile(string _ID, string _Name, string _FullPath, FileDeploymentAction _DeploymentAction)
        {
            this.ID = _ID;
            this.Name = _Name;
            this.FullPath = _FullPath;
            this.DeploymentInstruction = _DeploymentAction;
        }

        public ZPFile(string _ID, string _Name, string _FullPath, FileDeploymentAction _DeploymentAction, string _Version, string _ModifiedOn, string _FolderID)
        {
            this.ID = _ID;
            this.Name = _Name;
            this.FullPath = _FullPath;
            this.DeploymentInstruction = _DeploymentAction;
            this.Version = _Version;
            this.ModifiedOn = _ModifiedOn;
            this.FolderID = _FolderID;
        }
        #endregion
    }
 
    /// <summary>
    /// Collection of ZPFile objects
    /// </summary>
    public class ZPFiles
    {
        #region Private INternal variables
        /// <summary>
        /// Keyed by file ID, with ZPFile objects as values. Hashtable enumeration order is
        /// unspecified, so code that walks innerList sees the files in no fixed order.
        /// </summary>
        Hashtable loList;
        #endregion

        #region CTOR
        public ZPFiles()
        {
            loList = new Hashtable();
        }
        #endregion

        /// <summary>
        /// Returns the live table held in loList. Changes made through it bypass the null and empty
        /// checks in Add and Remove.
        /// </summary>
        public Hashtable innerList
        {
            get
            {
                return loList;
            }
        }



        /// <summary>
        /// Dd a ZPfile object to the collection
        /// </summary>
        /// <param name="_ZPFile">ZPFile Object</param>
        public void Add(ZPFile _ZPFile)
        {
            if (_ZPFile != null)
            {
                // Uses the object's ID property as the key. Hashtable.Add throws ArgumentException
                // when that ID is already present, and ArgumentNullException when ID has been set
                // to null.
                loList.Add(_ZPFile.ID, _ZPFile);
            }
        }
        /// <summary>
        /// Create new ZPFile object and adds it to the collection
        /// </summary>
        /// <param name="_fileID">File ID to used by this new file as a key</param>
        public ZPFile Add(string _fileID)
        {
            // The argument is normalized through NullObjToString before the length test, so an
            // empty ID returns null and adds nothing.
            if (ZHelperRoutines.NullObjToString(_fileID).Length > 0)
            {
                // The new ZPFile keeps an empty ID property while the table key is _fileID.
                // Remove(ZPFile) on this object therefore looks up the empty key unless ID is
                // assigned first.
                loList.Add(_fileID, new ZPFile());
                return (ZPFile)loList[_fileID];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Removes a ZPFile object from the collection
        /// </summary>
        /// <param name="_ZPFile">ZPFile object</param>
        public void Remove(ZPFile _ZPFile)
        {
            if (_ZPFile != null)
            {
                // Removal goes by the object's current ID. Hashtable.Remove ignores a key that is
                // not present.
                loList.Remove(_ZPFile.ID);
            }
        }

        /// <summary>
        /// Remove ZPFile object from the collection based on FileID
        /// </summary>
        public void Remove(string _fileID)
        {
            if (ZHelperRoutines.NullObjToString(_fileID).Length > 0)
            {
                loList.Remove(_fileID);
            }
        }

        /// <summary>
        /// Gets a ZPFile object from the collection based on its ID
        /// </summary>
        /// <param name="_fileID">FileID</param>
        /// <returns>ZPFile object</returns>
        public ZPFile Item(string _fileID)
        {
            ZPFile lcFile = null;
            
            // Scans the keys linearly instead of using a hashed lookup. Each key must be a string
            // or the foreach cast throws, and the method returns null when nothing matches.
            foreach (string ltKey in loList.Keys)
            {
                if (ZHelperRoutines.NullObjToString(_fileID) == ltKey)
                {
                    lcFile = (ZPFile)loList[ltKey];
                    break;
                }

            }
            return lcFile;
        }
        
        
        /// <summary>
        /// Clears the collection
        /// </summary>
        public void Clear()
        {
            loList.Clear();
        }
        
        
        /// <summary>
        /// Gets count of files in the collection
        /// </summary>
        public int Count
        {
            get { return loList.Count; }
        }
        
        
    }

    /// <summary>
    /// Collection of ZPFolder objects
    /// </summary>
    public class ZPFolders
    {
        #region Private INternal variables
        /// <summary>
        /// Keyed by folder ID, like ZPFiles. ZPFileStructure looks up the fixed "$GAC$" key here
        /// and rebuilds the hierarchy from each folder's ParentId.
        /// </summary>
        Hashtable loList;
        #endregion

        #region CTOR
        public ZPFolders()
        {
            loList = new Hashtable();
        }
        #endregion

        public Hashtable innerList
        {
            get
            {
                return loList;
            }
        }




        /// <summary>
        /// Dd a ZPFolder object to the collection
        /// </summary>
        /// <param name="_ZPFolder">ZPFolder Object</param>
        public void Add(ZPFolder _ZPFolder)
        {
            if (_ZPFolder != null)
            {
                // Follows the same key rule as ZPFiles.Add: the folder's ID must be unique and
                // non-null, or Hashtable throws.
                loList.Add(_ZPFolder.ID, _ZPFolder);
            }
        }
        /// <summary>
        /// Create new ZPFolder object and adds it to the collection
        /// </summary>
        /// <param name="_folderID">Folder ID to used by this new folder as a key</param>
        public ZPFolder Add(string _folderID)
        {
            if (ZHelperRoutines.NullObjToString(_folderID).Length > 0)
            {
                // As in ZPFiles, the created ZPFolder has an empty ID and an empty ParentId, so
                // IsRootLevelFolder reports true until ParentId is set.
                loList.Add(_folderID, new ZPFolder());
                return (ZPFolder)loList[_folderID];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Removes a ZPFolder object from the collection
        /// </summary>
        /// <param name="_ZPFolder">ZPFolder object</param>
        public void Remove(ZPFolder _ZPFolder)
        {
            if (_ZPFolder != null)
            {
                // Removes only this key. Child folders whose ParentId points here stay in the
                // table, and ZPFileStructure.Delete_SubFolders collects them separately before
                // removing them by ID.
                loList.Remove(_ZPFolder.ID);
            }
        }

        /// <summary>
        /// Remove ZPFolder object from the collection based on FolderID
        /// </summary>
        public void Remove(string _folderID)
        {
            if (ZHelperRoutines.NullObjToString(_folderID).Length > 0)
            {
                loList.Remove(_folderID);
            }
        }

        /// <summary>
        /// Gets a ZPFolder object from the collection based on its ID
        /// </summary>
        /// <param name="_folderID">FolderID</param>
        /// <returns>ZPFolder object</returns>
        public ZPFolder Item(string _folderID)
        {
            ZPFolder lcFolder = null;

            // Uses the same linear string scan as ZPFiles.Item and returns null when no folder
            // matches.
            foreach (string ltKey in loList.Keys)
            {
                if (ZHelperRoutines.NullObjToString(_folderID) == ltKey)
                {
                    lcFolder = (ZPFolder)loList[ltKey];
                    break;
                }

            }
            return lcFolder;
        }


        /// <summary>
        /// Clears the collection
        /// </summary>
        public void Clear()
        {
            // Empties only the folder table; each ZPFolder's own Files collection is left as it
            // was.
            loList.Clear();
        }


        /// <summary>
        /// Gets count of folders in the collection
        /// </summary>
        public int Count
        {
            // Counts system folders too, while ZPFileStructure.FoldersCountNonSystem leaves them
            // out.
            get { return loList.Count; }
        }

    }
}
