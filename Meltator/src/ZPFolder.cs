/*
 * A folder record holding its identity, name, install path, fixed-name and system flags, server
 * and parent IDs, and its file collection. ParentId links folders into a tree, which the folder
 * structure walks by scanning every folder.
 */
using System;
using System.Collections;

namespace Meltator
{
    public class ZPFolder
    {
        private string ltFolderID = "";
        private string ltFolderName = "";
        private string ltFolderPath = "";
        /// <summary>
        /// Read together with IsSystemFolder by the compilation check: a fixed-name folder that is
        /// not a system folder needs a non-blank Path.
        /// </summary>
        private bool lbFixedNameFolder = false;
        private bool lbSystemFolder = false;
        private string ltServerId = "";
        private string ltParentFolderId = "";
        /// <summary>
        /// Starts as an empty collection, so Files is non-null unless a setter assigns null.
        /// </summary>
        private ZPFiles loFiles = new ZPFiles();


         public string ID
        {
            get
            {
                return ltFolderID;
            }
            set
            {
                ltFolderID = value;
            }
        }
        public string Name
        {
            get
            {
                return ltFolderName;
            }
            set
            {
                ltFolderName = value;
            }
        }
        public string Path
        {
            get
            {
                return ltFolderPath;
            }
            set
            {
                ltFolderPath = value;
            }
        }
        public bool IsFixedNameFolder
        {
            get
            {
                return lbFixedNameFolder;
            }
            set
            {
                lbFixedNameFolder = value;
            }
        }
        public bool IsSystemFolder
        {
            get
            {
                return lbSystemFolder;
            }
            set
            {
                lbSystemFolder = value;
            }
        }
        public string ParentId 
        {
            get
            {
                return ltParentFolderId;
            }
            set
            {
                ltParentFolderId  = value;
            }
        }
        public string ServerId
        {
            get
            {
                return ltServerId;
            }
            set
            {
                ltServerId = value;
            }
        }
        public ZPFiles Files
        {
            get
            {
                return loFiles;
            }
            set
            {
                loFiles = value;
            }
        }
        /// <summary>
        /// True when ParentId is empty or only whitespace. ParentId defaults to an empty string, so
        /// a folder built without a parent ID is root level.
        /// </summary>
        public bool IsRootLevelFolder 
        {
            get
            {
                if (this.ParentId.Trim().Length == 0)
                    return true;
                else
                    return false;
            }
        }
        public ZPFolder()
        {
        }
        /// <summary>
        /// Path, ParentId and ServerId stay empty strings, and both flags stay false.
        /// </summary>
        public ZPFolder(string _id, string _name)
        {
            ID = _id;
            Name = _name;
        }
        public ZPFolder(string _id, string _name, string _path, bool _isFixedName)
        {
            ID = _id;
            Name = _name;
            Path = _path;
            IsFixedNameFolder = _isFixedName;            
        }
        public ZPFolder(string _id, string _name, string _path, bool _isFixedName,string _parentFolderId)
        {
            ID = _id;
            Name = _name;
            Path = _path;
            IsFixedNameFolder = _isFixedName;
            ParentId = _parentFolderId;
        }
        /// <summary>
        /// Returns the keys of the file collection, not the files' ID properties. When a folder
        /// tree is deleted, this list is passed on so the folder's custom action file mappings can
        /// be dropped.
        /// </summary>
        public ArrayList  GetAllFilesID()
        {
            ArrayList loFilseIdList = new ArrayList();

            foreach (string TFileKey in this.Files.innerList.Keys)
            {
                loFilseIdList.Add(TFileKey);
            }
            return loFilseIdList;
        }
    }

}
