using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Configuration;


namespace Meltator
{
    public class ZPCustomActionDefinition
    {
        #region Public Properties
        public int  DisplayOrder;
        public bool AllowApplicationOnServer;
        public bool AllowApplicationOnFile;
        public bool AllowApplicationOnFolder;
        public string ActionTemplateId = "";
        public string ActionName = "";
        public string CommandLineUtilFullPath = "";
        public string CommandLineFormat = "";
        public string HelpText = "";
        #endregion
    }

    /// <summary>
    /// Collection of ZPCustomActionDefinition objects
    /// </summary>
    public class ZPCustomActionDefinitions : CollectionBase
    {

        #region Public Method to load settings from xml file
        /// <summary>
        /// Path resolution order is the argument, then the CustomActionTemplatePath app setting,
        /// then a file prompt shown only when _interactiveMode is true. Definitions are appended
        /// to this collection without clearing it first, so a second load duplicates them. It
        /// returns null for an unresolved or missing path, but after other errors it still returns
        /// the dataset, with _exceptionMessage set, and may have added only some definitions.
        /// </summary>
        public Schema_CustomActions LoadSettings(string _templateConfigFilePath, bool _interactiveMode, out string _exceptionMessage)
        {
            _exceptionMessage = "";
            Schema_CustomActions lcCustomActions = new Schema_CustomActions();
            ZPCustomActionDefinition lcCustomActionDefinition = null;
            try
            {    

                //attempt to load from the past file path
                _templateConfigFilePath = ZHelperRoutines.NullObjToString(_templateConfigFilePath);
                if (_templateConfigFilePath.Length == 0)
                {
                    //load from config file
                    _templateConfigFilePath = ConfigurationManager.AppSettings["CustomActionTemplatePath"];
                    _templateConfigFilePath = ZHelperRoutines.NullObjToString(_templateConfigFilePath);

                    //if file name not found in configuration file and app is in interactive mode then rely on user to supply the file
                    if ((_templateConfigFilePath.Trim().Length == 0) && (_interactiveMode == true))
                    {
                        _templateConfigFilePath = ZHelperRoutines.AskUserForFilePath("xml files (*.xml)|*.xml");
                    }

                }

                //if still no file name supplied or defined then show error
                if (_templateConfigFilePath.Trim().Length == 0)
                {
                    _exceptionMessage = "Not able to resolve Custom Action Template file path. Please make sure that Custom Action Template file location has been defined in configuration file [SettingName: CustomActionTemplatePath]";
                    return null;
                }

                if (File.Exists(_templateConfigFilePath) == false)
                {
                    //show error message and return
                    _exceptionMessage = "Custom Action Template file not found at defined location '" + _templateConfigFilePath + "'. Please make sure that Custom Action Template file location has been correctly defined in the configuration file [SettingName: CustomActionTemplatePath]";
                    return null;
                }

                //lets keep setting file in package
                TemplateFilePath = _templateConfigFilePath;

                //load file
                lcCustomActions.ReadXml(_templateConfigFilePath, System.Data.XmlReadMode.IgnoreSchema);


                //read item by item
                foreach (Schema_CustomActions.ActionDefinitionRow lcAction in lcCustomActions.ActionDefinition.Rows)
                {
                    lcCustomActionDefinition = new ZPCustomActionDefinition();
                    lcCustomActionDefinition.ActionName= ZHelperRoutines.NullObjToString(lcAction.ActionName);
                    lcCustomActionDefinition.ActionTemplateId = ZHelperRoutines.NullObjToString(lcAction.ActionID);
                    lcCustomActionDefinition.AllowApplicationOnFile= lcAction.AllowApplicationOnFile;
                    lcCustomActionDefinition.AllowApplicationOnFolder= lcAction.AllowApplicationOnFolder;
                    lcCustomActionDefinition.AllowApplicationOnServer= lcAction.AllowApplicationOnServer;
                    lcCustomActionDefinition.CommandLineFormat= ZHelperRoutines.NullObjToString( lcAction.CommandLineFormat);
                    lcCustomActionDefinition.CommandLineUtilFullPath= ZHelperRoutines.NullObjToString( lcAction.CommandLineUtilFullPath);
                    lcCustomActionDefinition.DisplayOrder= lcAction.DisplayOrder;
                    lcCustomActionDefinition.HelpText= ZHelperRoutines.NullObjToString( lcAction.HelpText);

                    Add(lcCustomActionDefinition);
                }

                
               
              

            }
            catch (Exception Ex)
            {
                // Shows a blocking dialog even when called outside an interactive session.
                MessageBox.Show(Ex.StackTrace);
                _exceptionMessage = Ex.Message ;
                ZHelperRoutines.LogException(Ex);
            }
            finally
            {
                lcCustomActionDefinition = null;
               
            }
            return lcCustomActions ;
        }

        #endregion

        #region Public Methods
        public void Add(ZPCustomActionDefinition _item)
        {
            if (_item != null)
            {
                List.Add(_item);
            }
        }

        public ZPCustomActionDefinition Item(int _index)
        {
            try
            {
                // Indexes equal to Count, and negative ones, pass this test and throw inside the
                // try, which then returns null.
                if (_index > this.List.Count)
                {
                    return null;
                }
                else
                {
                    return (ZPCustomActionDefinition)List[_index];
                }
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the first definition with a matching template ID, compared exactly and
        /// case-sensitively.
        /// </summary>
        public ZPCustomActionDefinition Item(string _actionTemplateID)
        {
            try
            {
                foreach (ZPCustomActionDefinition lcItem in List)
                {
                    if (lcItem.ActionTemplateId == _actionTemplateID)
                    {
                        return lcItem;
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }

        }
        #endregion

        #region Public Properties
        public string TemplateFilePath = "";
        #endregion
    }
}
