/*
 * Describes a URL access test as properties edited in a property grid. They cover an HTTP request
 * (TestURL and RequestTimeOut), success criteria on the response (status code, a query string name
 * and value, text to find in the body) and run options such as restarting IIS first or stopping
 * later tests on failure. Values are stored as given, except TestURL, whose setter keeps only
 * syntactically valid URLs. TaskID, ExecutionOrder and ExcludeItemExecution are overrides of
 * ServerTask_Abstract members, and TaskDescription shows TestID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Meltator
{
    public class WebServerTask_URLAccessTest : ServerTask_Abstract
    {
        private int lnExecutionOrder = 0;
        private string ltTaskID = "";
        /// <summary>
        /// Default test name, shown as the task description until the user renames it.
        /// </summary>
        private string ltTestID = "New Test";
        private bool lbRestartIISBeforeTest = false;
        /// <summary>
        /// Backs TerminateOnFailure, which defaults to true.
        /// </summary>
        private bool lbHaltFollowingTestOnFailure = true;
        /// <summary>
        /// Starts empty; the TestURL setter only ever replaces it with a value that
        /// IsValidURLSyntax accepts.
        /// </summary>
        private string ltTestURLAddress = "";
        /// <summary>
        /// Request timeout in seconds, 0 by default.
        /// </summary>
        private long lnRequestTimeout = 0;
        /// <summary>
        /// Expected response status code, 200 by default.
        /// </summary>
        private int lnResponseStatusCode = 200;
        private string ltResponseQueryStringName = "";
        private string ltResponseQueryStringValue = "";
        private string ltResponseBodyLookupValue = "";
        private bool lbExcludeItemExecution = false;

        /// <summary>
        /// TaskID is assigned after the base constructor runs, through the overriding property, so
        /// the value lands in ltTaskID.
        /// </summary>
        public WebServerTask_URLAccessTest(string _taskID)
            : base()
        { this.TaskID = _taskID; }

        #region Public properties

        [Browsable(false), Category("Others")]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }
        [Category("Others"), Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager"), Browsable(false)]
        public override bool PropertiesViewCompatibleWithIM { get { return true; } }

        [Category("Others"), Browsable(false)]
        public override string TaskTypePrefixForUIDisplay { get { return "URL Access Test"; } }
        [Category("Others"), Browsable(false)]
        public override string TaskDescription
        { get { return this.TestID; } }
        [Browsable(false), Category("Others")]
        public override int TaskTypeIdentifier
        {
            // Converts the enum member to its underlying integer; a failed conversion yields 0
            // instead of an exception.
            get
            {
                try
                { return Convert.ToInt32(WebServerTasks.URLAccessTest); }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        [Browsable(false), Category("Others")]
        public WebServerTasks TaskType
        { get { return WebServerTasks.URLAccessTest; } }
        [Browsable(false), Category("Others")]
        public override string TaskID
        {
            get { return ltTaskID; }
            set { ltTaskID = value; }
        }
        [Browsable(false), Category("Others")]
        public override int ExecutionOrder
        {
            get { return lnExecutionOrder; }
            set { lnExecutionOrder = value; }
        }
        /// <summary>
        /// Accepts any string, including an empty one, and TaskDescription reflects it directly.
        /// </summary>
        [Category("Others"), Description("Test Identifier")]
        public string TestID
        {
            get { return ltTestID; }
            set { ltTestID = value; }
        }
        [Category("Others"), Description("Enable/Disable option to restart IIS Web Server before URL request.")]
        public bool RestartIISBeforeTest
        {
            get { return lbRestartIISBeforeTest; }
            set { lbRestartIISBeforeTest = value; }
        }
        [Category("Others"), Description("Terminate processing of all following URL access tests if this test does not qualify success criteria.")]
        public bool TerminateOnFailure
        {
            get { return lbHaltFollowingTestOnFailure; }
            set { lbHaltFollowingTestOnFailure = value; }
        }

        [Category("Request"), Description("Full URL address of HTTP request")]
        public string TestURL
        {
            get { return ltTestURLAddress; }
            set
            {
                // Invalid input is dropped silently and the previous address is kept, so reading
                // TestURL after a set does not confirm the new value was taken.
                if (ZHelperRoutines.IsValidURLSyntax(value))
                { ltTestURLAddress = value; }
            }
        }
        [Category("Request"), Description("Request timeout in seconds")]
        public long RequestTimeOut
        {
            get { return lnRequestTimeout; }
            set { lnRequestTimeout = value; }
        }
        
        [Category("Success Criteria"), Description("Response Status code to define the success criteria. If enterd value is 0 then status code will be ignored")]
        public int ResponseStatusCode
        {
            get { return lnResponseStatusCode; }
            set { lnResponseStatusCode = value; }
        }
        [Category("Success Criteria"), Description("Name of Query String item expected in response")]
        public string ResponseQueryStringName
        {
            get { return ltResponseQueryStringName; }
            set { ltResponseQueryStringName = value; }
        }
        [Category("Success Criteria"), Description("Value of Query String item expected in response")]
        public string ResponseQueryStringValue
        {
            get { return ltResponseQueryStringValue; }
            set { ltResponseQueryStringValue = value; }
        }
        [Category("Success Criteria"), Description("Text phrase to be searched into response body")]
        public string ResponseBodyLookupValue
        {
            get { return ltResponseBodyLookupValue; }
            set { ltResponseBodyLookupValue = value; }
        }

        #endregion Public properties

        #region Public methods

        public override bool ValidateForInstallation(ref List<CompilationException> _exceptionList)
        {
            bool lbFlag = true;
            try
            {
                MessageBox.Show("Implementation Pending: WebServer_ConfigStore.WebServerTask_URLAccessTest.ValidateForInstallation()");
            }
            catch
            { lbFlag = false; }
            return lbFlag;
        }

        public override bool Execute(Hashtable _data, out Exception _exception)
        {
            bool lbFlag = true;
            _exception = null;
            return lbFlag;
        }
        #endregion Public methods
    }
}
