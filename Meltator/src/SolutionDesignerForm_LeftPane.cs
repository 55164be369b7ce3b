/*
 * Declares the control's custom-action event, the image-list positions used for tree node icons,
 * and the tag delimiter that the other partial files use when they build and parse tree node tags.
 */
using System.Windows.Forms;
using System.Collections;

namespace Meltator
{
    #region " General Declarations "
    public partial class SolutionDesignerForm_LeftPane : UserControl
    {
        public enum Custom_ActionRequestType : int
        {
            BuildSolution = 1,
            CompileSolution = 2
        }
        /// <summary>
        /// Raised to ask the host to build or compile; every raise in this class passes null data.
        /// </summary>
        public delegate void CustomActionRequestDelegate(Custom_ActionRequestType _actionRequested, Hashtable _data);
        public event CustomActionRequestDelegate OnCustomActionRequest;

        /// <summary>
        /// Positions follow the order set on the image list in InitializeComponent; several
        /// constants share a slot, for example ConfigTasksRoot and ServerTasksRoot both use 9.
        /// </summary>
        private const int cImageIndex_WBlank = 0;
        private const int cImageIndex_Folder = 1;
        private const int cImageIndex_Computer = 2;
        private const int cImageIndex_File = 3;
        private const int cImageIndex_Solution = 4;
        private const int cImageIndex_Computers = 5;
        private const int cImageIndex_FileStructure = 6;
        private const int cImageIndex_SystemFolder = 7;
        private const int cImageIndex_FixedNameFolder = 8;
        private const int cImageIndex_ServerTasksRoot = 9;
        private const int cImageIndex_ServerTask = 10;
        private const int cImageIndex_ConfigTasksRoot = 9;
        private const int cImageIndex_ConfigTask = 10;
        private const int cImageIndex_DBServersRoot = 5;
        private const int cImageIndex_DBServer = 11;

        private const string cTagItemsDelimiter = ";";

        private System.Windows.Forms.ToolTip oToolTipExceptionDetails = new System.Windows.Forms.ToolTip();
    }
    #endregion " General Declarations "
}
