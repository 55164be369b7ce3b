/*
 * Holds the settings for one URL access test task: the request to send (URL, timeout), the success
 * criteria (status code, expected query string name and value, body text) and run controls
 * (restart IIS first, stop later tests on failure). The properties carry System.ComponentModel
 * Category and Description attributes so a property browser can group and explain them, while
 * Browsable(false) hides the bookkeeping members from that view. The task's identity comes from
 * the id passed to the constructor, and its type comes from the WebServerTasks.URLAccessTest enum
 * member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;

namespace Meltator
{
    public class WebServerTask_URLAccessTest : ServerTask_Abstract
    {
        /// <summary>
        /// Each field backs one property. A new test starts named "New Test", expects status 200,
        /// halts following tests on failure, restarts nothing and has a timeout of 0.
        /// </summary>
        private string ltTaskID = "";
        private int lnExecutionOrder = 0;
        private string ltTestID = "New Test";
        private bool lbRestartIISBeforeTest = false;
        private bool lbHaltFollowingTestOnFailure = true;
        private string ltTestURLAddress = "";
        private int lnResponseStatusCode = 200;
        private string ltResponseQueryStringName = "";
        private string ltResponseQueryStringValue = "";
        private string ltResponseBodyLookupValue = "";
        private long lnRequestTimeout = 0;
        private Boolean lbExcludeItemExecution = false;

        /// <summary>
        /// Assigns the id through the TaskID property rather than the field, so any later logic
        /// added to that setter also runs here. All other settings keep their field defaults.
        /// </summary>
        public WebServerTask_URLAccessTest(string _taskID)
        {
            this.TaskID = _taskID;
        }
        [Browsable(false), Category("Others")]
        public override bool ExcludeItemExecution
        {
            get { return lbExcludeItemExecution; }
            set { lbExcludeItemExecution = value; }
        }
        [Browsable(false), Category("Others"), Description("This setting is used to decide whether Task properties should be displayed in the INstallation Manager")]
        public override bool PropertiesViewCompatibleWithIM
        {
            // Returns a constant true regardless of the task's state.
            get { return true; }
        }

        [Browsable(false), Category("Others")]
        public override string TaskTypePrefixForUIDisplay
        {
            get
            {
                return "URL Access Test";
            }
        }

        [Browsable(false), Category("Others")]
        public override string TaskDescription
        {
            get
            {
                // The description is the user-editable TestID, so renaming the test changes the
                // text shown for the task.
                return TestID;
            }
        }

        [Browsable(false), Category("Others")]
        public override int TaskTypeIdentifier
        {
            get
            {
                try
                {
                    // Converts the enum member to its underlying integer. If that conversion
                    // throws, the catch returns 0 instead of letting the exception escape the
                    // getter.
                    return Convert.ToInt32(WebServerTasks.URLAccessTest);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        [Browsable(false), Category("Others")]
        public WebServerTasks TaskType
        {
            get
            {
                // Gives the same enum member that TaskTypeIdentifier converts, so both properties
                // describe one task type.
                return WebServerTasks.URLAccessTest;
            }
        }
        [Browsable(false), Category("Others")]
        public override string TaskID
        {
            get
            {
                return ltTaskID;
            }
            set
            {
                ltTaskID = value;
            }
        }

        [Browsable(false), Category("Others")]
        public override int ExecutionOrder
        {
            get { return lnExecutionOrder; }
            set { lnExecutionOrder = value; }
        }

        [Category("Others"), Description("Test Identifier")]
        public string TestID
        {
            get
            {
                return ltTestID;
            }
            set
            {
                ltTestID = value;
            }
        }

        [Category("Others"), Description("Enable/Disable option to restart IIS Web Server before URL request.")]
        public bool RestartIISBeforeTest
        {
            get
            {
                return lbRestartIISBeforeTest;
            }
            set
            {
                lbRestartIISBeforeTest = value;
            }
        }

        [Category("Others"), Description("Terminate processing of all following URL access tests if this test does not qualify success criteria.")]
        public bool TerminateOnFailure
        {
            get
            {
                return lbHaltFollowingTestOnFailure;
            }
            set
            {
                lbHaltFollowingTestOnFailure = value;
            }
        }

        [Category("Request"), Description("Full URL address of HTTP request")]
        public string TestURL
        {
            get
            {
                return ltTestURLAddress;
            }
            set
            {
                // A value is stored only when IsValidURLSyntax returns true. Otherwise the
                // assignment is dropped silently and the previous URL stays, so a fresh task given
                // a rejected string still holds "".
                if (ZHelperRoutines.IsValidURLSyntax(value) == true)
                {
                    ltTestURLAddress = value;
                }
            }
        }

        [Category("Request"), Description("Request timeout in seconds")]
        public long RequestTimeOut
        {
            // The value is kept as a long with no range check, and negative values are stored as
            // given.
            get { return lnRequestTimeout; }
            set { lnRequestTimeout = value; }
        }
        
        [Category("Success Criteria"), Description("Response Status code to define the success criteria. If enterd value is 0 then status code will be ignored")]
        public int ResponseStatusCode
        {
            get
            {
                return lnResponseStatusCode;
            }
            set
            {
                // No range check is applied here, so any integer, including 0, is stored as
                // entered.
                lnResponseStatusCode = value;
            }
        }

        [Category("Success Criteria"), Description("Name of Query String item expected in response")]
        public string ResponseQueryStringName
        {
            // The name is stored separately from ResponseQueryStringValue, and nothing in this
            // class requires both to be set together.
            get
            {
                return ltResponseQueryStringName;
            }
            set
            {
                ltResponseQueryStringName = value;
            }
        }

        [Category("Success Criteria"), Description("Value of Query String item expected in response")]
        public string ResponseQueryStringValue
        {
            get
            {
                return ltResponseQueryStringValue;
            }
            set
            {
                ltResponseQueryStringValue = value;
            }
        }

        [Category("Success Criteria"), Description("Text phrase to be searched into response body")]
        public string ResponseBodyLookupValue
        {
            get
            {
                // Empty by default, and any string, including an empty one, is stored unchanged.
                return ltResponseBodyLookupValue;
            }
            set
            {
                ltResponseBodyLookupValue = value;
            }
        }

        public override bool ValidateForInstallation(ref System.Collections.Generic.List<CompilationException> _exceptionList)
        {
            bool llRetVal = true;
            try
            {
                MessageBox.Show("Implementation Pending: WebServer_ConfigStore.WebServerTask_URLAccessTest.ValidateForInstallation()");
            }
            catch
            {
                llRetVal = false;
            }
            return llRetVal;
        }

        public override bool Execute(System.Collections.Hashtable _data, out Exception _exception)
        {
            bool llRetVal = true;
            // The out parameter must be assigned before the method returns, so it is set to null
            // on this path.
            _exception = null;
            return llRetVal;
        }
    }
}
