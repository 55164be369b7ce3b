using System;
using System.Collections;

namespace Meltator
{
    /// <summary>
    /// Folders would contain files which can be configured to apply deployment actions like Replace, copy if not exists, must not exists
    /// </summary>
    public class ZPFolder
    {

        #region Public Properties

        public string ID
        {
            get { return ltFolderID; }
            set { ltFolderID = value; }
        }

        public string Name
        {
            get { return ltFolderName; }
            set { ltFolderName = value; }
        }

        public string Path
        {
            get { return ltFolderPath; }
            set { ltFolderPath = value; }
        }

        public Boolean IsFixedNameFolder
        {
            get { return lbFixedNameFolder; }
            set { lbFixedNameFolder = value; }
        }

        public bool IsSystemFolder
        {
            get { return lbSystemFolder; }
            set { lbSystemFolder = value; }
        }

        public string ParentId
        {
            get { return ltParentFolderId; }
            set { ltParentFolderId = value; }
        }

        public string ServerId
        {
            get { return ltServerId; }
            set { ltServerId = value; }
        }

        public ZPFiles Files
        {
            get { return loFiles; }
            set { loFiles = value; }
        }

        /// <summary>
        /// if ParentFolderId is empty then this indicates that it is a root level folder
        /// </summary>
        public Boolean IsRootLevelFolder
        {
            get
            {
                if (this.ParentId.Trim().Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region Internal Private variables
        bool lbFixedNameFolder;
        bool lbSystemFolder;
        string ltFolderID = "";
        string ltFolderName = "";
        string ltFolderPath = "";
        string ltServerId = "";
        string ltParentFolderId = "";
        ZPFiles loFiles = new ZPFiles();
        #endregion

        #region CTOR
        /// <summary>
        /// Returns an empty Folder object
        /// </summary>
        public ZPFolder()
        {
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="_id">Provide Folder ID</param>
        /// <param name="_name">Provide Folder Name</param>
        public ZPFolder(string _id, string _name)
        {
            this.ID = _id;
            this.Name = _name;
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="_id">Provide Folder ID</param>
        /// <param name="_name">Provide Folder Name</param>
        /// <param name="_path">Provide Folder Path</param>
        public ZPFolder(string _id, string _name, string _path, bool _isFixedName)
        {
            this.ID = _id;
            this.Name = _name;
            this.Path = _path;
            this.IsFixedNameFolder = _isFixedName;
        }

        /// <summary>
        /// Returns a Folder object
        /// </summary>
        /// <param name="_id">Provide Folder ID</param>
        /// <param name="_name">Provide Folder Name</param>
        /// <param name="_path">Provide Folder Path</param>
        public ZPFolder(string _id, string _name, string _path, bool _isFixedName, string _parentFolderId)
        {
            this.ID = _id;
            this.Name = _name;
            this.Path = _path;
            this.IsFixedNameFolder = _isFixedName;
            this.ParentId = _parentFolderId;
        }
        #endregion

        #region LOCAL METHODs
        /// <summary>
        /// Gets all the fileids inside this Folder
        /// </summary>
        /// <returns>Arraylist of FileIds</returns>
        public ArrayList GetAllFilesID()
        {
            ArrayList lcList = new ArrayList();
            foreach (string ltKey in this.Files.innerList.Keys)
            {
                lcList.Add(ltKey);
            }
            return lcList;
        }
        #endregion
    }
}
