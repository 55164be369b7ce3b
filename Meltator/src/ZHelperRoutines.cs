/*
 * Static helpers for a Windows Forms tool: they write log entries, validate controls and typed
 * paths, query files and assemblies, and read or write IIS metabase entries through
 * DirectoryEntry. Logging appends timestamped ASCII entries to files under LogFilesDir. The file
 * names get a day-month-year prefix once, when the class is first initialized, and some error
 * overloads show a message box before writing. The folder-path and numeric input helpers show
 * modal dialogs and call themselves again until the input passes or is left blank. Settings flow
 * from ParseMultiSettingsInput, which turns a delimiter-defined string into a name/value
 * Hashtable, into DirectoryEntry_UpdateSettings, which writes each pair with
 * DirectoryEntry_SetProperty; FindVirtualDir likewise builds on FindWebSite and the recursive
 * FindDirectoryEntryChild. Many methods catch every exception and return a sentinel such as "",
 * "0", false or null instead of throwing.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.DirectoryServices;
using System.Security.Permissions;
using System.Security.Cryptography;

namespace Meltator
{
    /// <summary>
    /// Declared static so that NullObjToString can be an extension method. Every member is reached
    /// through the type name, and the only mutable shared state is the public log settings and the
    /// local host name field.
    /// </summary>
    public static class ZHelperRoutines
    {

        #region CONSTANTS ================================
        /// <summary>
        /// Marker replaced with string.Replace: the metabase path template below and the
        /// confirmation messages in CreateFolder and CompressFolderContents each swap it for a real
        /// server name or path.
        /// </summary>
        internal const string IH_PLACEHOLDER = "$$$";
        internal const string IH_METABASEPATH_IISW3SVC = "IIS://$$$/W3SVC";
        /// <summary>
        /// Kept in lower case because it is compared against a lowered SchemaClassName, as
        /// GetNextAvailableSiteID does with the web server value, which makes the class-name match
        /// case-insensitive.
        /// </summary>
        internal const string IH_TEXT_IISWEBSERVER_L = "iiswebserver";
        internal const string IH_TEXT_IISWEBSERVICE_L = "iiswebservice";

        /// <summary>
        /// A static field rather than a constant, so its value can be reassigned at run time.
        /// </summary>
        internal static string ZP_IIS_LOCALHOST = "localhost";
        #endregion ========================================

        //******************************************************
        //*********** Initialize Static Variables **************
        //******************************************************
        public static string LogFilesDir = "C:\\";
        /// <summary>
        /// Evaluated once during type initialization, so both log file names keep the prefix of the
        /// day the class was first touched, even if the process keeps running into later days; for
        /// day 5 of month 3 the prefix is "53" followed by the year digits.
        /// </summary>
        public static string ErrorLogFileName = GetDateTimeForBuildingNameFile() + "InstallAce Error.log";
        public static string TraceLogFileName = GetDateTimeForBuildingNameFile() + "InstallAce.log";

        /// <summary>
        /// Thin pass-through to the resource manager singleton; the folder-path helpers use it to
        /// fetch their prompt, caption and error texts by group and index.
        /// </summary>
        public static string Get_TextItem(ZP_ResourceGroups _groupName, int _itemIndex)
        {
            return ZResManager.Instance.Get_TextItem(_groupName, _itemIndex);
        }



        #region Logging Methods =============================
        /// <summary>
        /// Shows the caller's friendly text in a modal box, then appends that text plus the
        /// exception's stack trace to the error log; the exception's own Message is not written. A
        /// null exception makes the log step throw after the box is shown, the catch swallows it,
        /// and nothing is logged.
        /// </summary>
        public static void LogError(string _Source, System.Exception _exception, string _UserFriendlyErrMsg)
        {
            try
            {
                // MessageBox.Show blocks until the user closes it, so the log entry is written
                // only after that.
                MessageBox.Show(_UserFriendlyErrMsg, "Error...");
                WriteToLogFile(ZHelperRoutines.ErrorLogFileName, ZHelperRoutines.LogFilesDir, _UserFriendlyErrMsg + Environment.NewLine + "Stack Trace:" + Environment.NewLine + _exception.StackTrace);
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
        }

        //This methods shows a message box as well as saves the error information to log file.
        public static void LogError(string _Source, System.Exception _exception)
        {
            try
            {
                // Uses the raw exception message both on screen and as the first log line,
                // followed by the stack trace header and the trace itself.
                MessageBox.Show(_exception.Message, "Error...");
                WriteToLogFile(ZHelperRoutines.ErrorLogFileName, ZHelperRoutines.LogFilesDir, _exception.Message + Environment.NewLine + "Stack Trace:" + Environment.NewLine + _exception.StackTrace);
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
        }

        /// <summary>
        /// Lets callers choose silent logging: true writes the message and stack trace straight to
        /// the error log, false defers to the two-argument overload, which also shows a message
        /// box.
        /// </summary>
        public static void LogError(string _Source, System.Exception _exception, bool _supressMessage)
        {
            try
            {
                if (_supressMessage)
                {
                    WriteToLogFile(ZHelperRoutines.ErrorLogFileName, ZHelperRoutines.LogFilesDir, _exception.Message + Environment.NewLine + "Stack Trace:" + Environment.NewLine + _exception.StackTrace);
                }
                else
                {
                    // Delegating means the non-suppressed path shows and logs exactly what the
                    // two-argument overload does.
                    LogError(_Source, _exception);
                }
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
        }

        /// <summary>
        /// Silent variant that never shows UI. It also drops the stack trace header when the trace
        /// is null or empty, which is the case for an exception object that was created but never
        /// thrown; a null exception throws inside the try and is swallowed.
        /// </summary>
        public static void LogException(System.Exception e)
        {
            //This methods saves the error information to log file

            try
            {
                if (string.IsNullOrEmpty(e.StackTrace))
                    WriteToLogFile(ZHelperRoutines.ErrorLogFileName, LogFilesDir, e.Message);
                else
                    WriteToLogFile(ZHelperRoutines.ErrorLogFileName, LogFilesDir, e.Message + Environment.NewLine + "Stack Trace:" + Environment.NewLine + e.StackTrace);
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
        }

        /// <summary>
        /// Appends a single-line trace entry to TraceLogFileName inside LogFilesDir. Unlike the
        /// error writer, the timestamp and the text share one line joined by "&gt;&gt;", and every
        /// failure, including a missing directory or a denied file, is swallowed.
        /// </summary>
        public static void LogTrace(string _traceEntry)
        {
            //This methods save _traceEntry to log file 
            FileStream objFileStream = null;
            string strLogText = "";
            string _filePath = "";

            try
            {
                // Normalizes the directory so concatenation works with or without a trailing
                // separator: "C:\Logs" becomes "C:\Logs\" while "C:\" stays as is.
                _filePath = LogFilesDir.EndsWith("\\") ? LogFilesDir : LogFilesDir + "\\";
                _filePath += ZHelperRoutines.TraceLogFileName;

                //Open the physical file
                objFileStream = new FileStream(_filePath, FileMode.Append, FileAccess.Write);

                // FileMode.Append creates the file if it is absent and positions at its end, so
                // entries accumulate across calls and runs; CanWrite holds for a stream opened
                // with write access.
                if (objFileStream.CanWrite)
                {
                    //We should log the error entry with a Date/timeStamp
                    //Environment.NewLine represents a CrLf

                    strLogText = Environment.NewLine + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() + ">>" + _traceEntry;
                    // ASCII encoding turns every character outside the 7-bit range into '?', so
                    // accented or non-Latin text in trace entries is not kept verbatim.
                    Byte[] Buffer = System.Text.ASCIIEncoding.ASCII.GetBytes(strLogText);

                    //We then write the stream content to the file
                    objFileStream.Write(Buffer, 0, Buffer.Length);
                }
                //Close the objFileStream object
                objFileStream.Close();
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
            finally
            {
                //Clear the objects
                objFileStream = null;
            }
        }

        /// <summary>
        /// Writes to the Windows Application event log under a fixed source name, registering the
        /// source on first use.
        /// </summary>
        public static void WriteToEventLog(string _logMessage)
        {
            //This methods writes the log information to windows event log.

            //Create the event source, if it does not exist.

            try
            {
                // Checking for and creating an event source needs administrative rights; without
                // them these calls throw, the catch drops the message, and the entry is lost
                // without notice.
                if (!System.Diagnostics.EventLog.SourceExists("InstallAce"))
                {
                    System.Diagnostics.EventLog.CreateEventSource("InstallAce", "Application");
                }

                //Write the error in event log file.
                System.Diagnostics.EventLog.WriteEntry("InstallAce", _logMessage);
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
        }


        /// <summary>
        /// Appends a timestamped entry to an already complete file path; the path is used as given,
        /// with no directory defaulting or separator handling.
        /// </summary>
        private static void WriteToLogFile(string _filePath, string _logMessage)
        {
            FileStream objFileStream = null;
            string strLogText = "";

            try
            {
                //Open the physical file
                objFileStream = new FileStream(_filePath, FileMode.Append, FileAccess.Write);

                if (objFileStream.CanWrite)
                {
                    //We should log the error entry with a Date/timeStamp
                    //Environment.NewLine represents a CrLf

                    strLogText = Environment.NewLine + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() + Environment.NewLine + _logMessage;
                    Byte[] Buffer = System.Text.ASCIIEncoding.ASCII.GetBytes(strLogText);

                    //We then write the stream content to the file
                    objFileStream.Write(Buffer, 0, Buffer.Length);
                }
                //Close the objFileStream object
                objFileStream.Close();
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
            finally
            {
                //Clear the objects
                objFileStream = null;
            }
        }

        /// <summary>
        /// Error-log writer behind all the LogError overloads and LogException. It joins a
        /// directory and a file name, falls back to LogFilesDir when the directory is empty, and
        /// appends an entry made of a line break, the date and time, another line break and the
        /// message.
        /// </summary>
        private static void WriteToLogFile(string _fileName, string _logFileDir, string _logMessage)
        {
            FileStream objFileStream = null;
            string strLogText = "";
            // Starting from the shared directory means an empty _logFileDir still resolves to a
            // defined folder; a null _logFileDir throws on Length and is swallowed by the catch.
            string strLogDir = ZHelperRoutines.LogFilesDir;
            string _filePath = "";

            try
            {
                //Get the log file and path


                if (_logFileDir.Length > 0)
                    strLogDir = _logFileDir;

                // Adds the Windows separator only when it is missing, so "D:\Logs" and "D:\Logs\"
                // both produce "D:\Logs\" followed by the file name.
                if (!strLogDir.EndsWith("\\"))
                    strLogDir += "\\";

                _filePath = strLogDir + _fileName;

                //Open the physical file
                objFileStream = new FileStream(_filePath, FileMode.Append, FileAccess.Write);

                if (objFileStream.CanWrite)
                {
                    //We should log the error entry with a Date/timeStamp
                    //Environment.NewLine represents a CrLf

                    strLogText = Environment.NewLine + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() + Environment.NewLine + _logMessage;
                    // As in LogTrace, ASCII encoding replaces non-ASCII characters with '?'.
                    Byte[] Buffer = System.Text.ASCIIEncoding.ASCII.GetBytes(strLogText);

                    //We then write the stream content to the file
                    objFileStream.Write(Buffer, 0, Buffer.Length);
                }
                //Close the objFileStream object
                objFileStream.Close();
            }
            catch (Exception)
            {
                //Do nothing...supress errors
            }
            finally
            {
                //Clear the objects
                objFileStream = null;
            }
        }

        /// <summary>
        /// Builds the prefix for the log file names from the current day, month and year, with no
        /// padding or separators between them.
        /// </summary>
        private static string GetDateTimeForBuildingNameFile()
        {
            string strDate;

            try
            {
                strDate = "";

                // Each part is the ToString() of an int, so day 5 of month 3 gives "53" and day 15
                // of month 11 gives "1511", each followed by the four year digits.
                strDate = System.DateTime.Now.Day.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Year.ToString();
                return strDate;
            }

            catch (Exception)
            {
                //Do nothing...supress errors
                return "";
            }
        }
        #endregion Logging Methods ==========================



        /// <summary>
        /// Validates one control using flags in its Tag text, trimmed and upper-cased: Y at index 0
        /// makes the text mandatory, and Y at index 2 requires the text to name an existing
        /// directory. Returns 0 on a pass, or when the control has no Tag or is disabled; 1 for
        /// missing mandatory text; 3 for a missing folder.
        /// </summary>
        public static int ValidateElementByTag_Text(Control _theControl, bool _highlightControlOnFail)
        {
            // Tag "y;y" becomes "Y;Y" and enables both checks, while "N;Y" checks only the folder.
            // The Tag needs at least one character for the mandatory test and three whenever the
            // folder test is reached; otherwise Substring throws out of this method.
            int intRet = 0;

            //Check argument
            if (_theControl.Tag == null)
                return intRet;

            //Get the Tag value
            string strTag = _theControl.Tag.ToString().Trim().ToUpper();

            //Dissabled controls are NOT validated
            if (!_theControl.Enabled)
                return intRet;

            //Check if the control is mandatory (Dissable controls are NOT mandatory)
            if (strTag.Substring(0, 1) == "Y")
            {
                // Whitespace-only text counts as empty, so "   " fails with code 1.
                if (_theControl.Text.Trim().Length <= 0)
                {
                    intRet = 1;
                    // Highlights only when asked, so the caller can validate silently and show its
                    // own feedback.
                    if (_highlightControlOnFail)
                        _theControl.BackColor = GlobalTypes.ZP_Color_HighlightedBackround;
                }
                else
                {
                    if (_highlightControlOnFail)
                    {
                        // Resets the color only if it is the highlight color, so a pass restores
                        // the normal background without overwriting any other custom color the
                        // control was given.
                        if (_theControl.BackColor == GlobalTypes.ZP_Color_HighlightedBackround)
                            _theControl.BackColor = GlobalTypes.ZP_Color_TextBoxBackround;
                    }
                }

            }

            //Check Folder
            if (intRet == 0 && strTag.Substring(2, 1) == "Y")
            {
                // Runs only when the mandatory test passed or was not requested (intRet still 0),
                // so one call reports at most one failure. Directory.Exists returns false rather
                // than throwing for empty or malformed text, and a path to a file also fails here.
                if (!System.IO.Directory.Exists(_theControl.Text.Trim()))
                {
                    intRet = 3;
                    if (_highlightControlOnFail)
                        _theControl.BackColor = GlobalTypes.ZP_Color_HighlightedBackround;
                }
                else
                {
                    if (_highlightControlOnFail)
                    {
                        if (_theControl.BackColor == GlobalTypes.ZP_Color_HighlightedBackround)
                            _theControl.BackColor = GlobalTypes.ZP_Color_TextBoxBackround;
                    }
                }
                
            }


            return intRet;
        }



        #region File Methods ================================
        /// <summary>
        /// Returns the FileVersion string from the file's version resource, or "0" when the file
        /// has none, when the string is blank, or when the lookup throws, for instance for a
        /// missing file.
        /// </summary>
        public static string GetFileVersion(string _fileName)
        {
            try
            {
                string strVersion = "0";
                System.Diagnostics.FileVersionInfo fileVersionInfo;

                fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(_fileName);
                if (fileVersionInfo != null && fileVersionInfo.FileVersion != null &&
                    fileVersionInfo.FileVersion.Trim().Length > 0)
                {
                    strVersion = fileVersionInfo.FileVersion;
                }

                return strVersion;
            }
            catch
            {
                return "0";
            }
        }

        public static string GetAssemblyVersion(string _fileName)
        {
            try
            {
                string strVersion = "0";
                System.Version _version;

                // ReflectionOnlyLoadFrom puts the assembly into the current AppDomain's
                // reflection-only context, where it stays for the life of that domain; loading a
                // native DLL throws BadImageFormatException, which the catch maps to "0".
                _version = Assembly.ReflectionOnlyLoadFrom(_fileName).GetName().Version;
                if (_version != null && _version.ToString().Trim().Length > 0)
                {
                    strVersion = _version.ToString();
                }

                return strVersion;
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// Wraps the path in a FileInfo and hands formatting to the FileInfo overload; only an
        /// exception from the FileInfo constructor, such as one for a null or invalid path, reaches
        /// the fixed sentinel string returned here.
        /// </summary>
        public static string GetFileModificationDate(string _filePath)
        {
            FileInfo _fileInfo = null;

            try
            {
                _fileInfo = new FileInfo(_filePath);

                return GetFileModificationDate(ref _fileInfo);
            }
            catch
            {
                return "01.01.1001";
            }
            finally
            {
                _fileInfo = null;
            }
        }

        /// <summary>
        /// Formats LastWriteTime as day.month.year without zero padding, so a file written on day 5
        /// of month 3 gives "5.3." followed by the year. A null FileInfo returns the sentinel
        /// instead of throwing.
        /// </summary>
        public static string GetFileModificationDate(ref FileInfo _fileInfo)
        {
            string _retDateString = "01.01.1001";

            try
            {
                // A missing file does not throw here: LastWriteTime then reports the library's
                // placeholder time, so callers get a formatted date rather than the sentinel.
                if (_fileInfo != null)
                {
                    _fileInfo.LastWriteTime.ToShortDateString();

                    // Built part by part rather than with a format string, which keeps the
                    // separator a dot whatever the current culture's date settings are.
                    _retDateString = _fileInfo.LastWriteTime.Day.ToString();
                    _retDateString = _retDateString + "." + _fileInfo.LastWriteTime.Month.ToString();
                    _retDateString = _retDateString + "." + _fileInfo.LastWriteTime.Year.ToString();
                }


                return _retDateString;
            }
            catch
            {
                return "01.01.1001";
            }
        }

        /// <summary>
        /// Like GetFileModificationDate, but zero-padded and with the time added, in 24-hour form:
        /// for day 5, month 3 at 07:04:09 the result is "05.03." plus the year and " 07:04:09".
        /// Errors return the fixed sentinel with a zero time.
        /// </summary>
        public static string GetFileModificationDateTime(string _filePath)
        {
            FileInfo _fileInfo = null;
            string _retDateTimeString = "01.01.1001 00:00:00";
            string _tempPart = "";

            try
            {
                _fileInfo = new FileInfo(_filePath);

                if (_fileInfo != null)
                {
                    //Get date
                    _fileInfo.LastWriteTime.ToShortDateString();

                    _tempPart = _fileInfo.LastWriteTime.Day.ToString();
                    // Single-digit parts get a leading zero, so every day, month, hour, minute and
                    // second field is two characters wide and the string has one fixed length for
                    // four-digit years.
                    _retDateTimeString = _tempPart.Length == 1 ? "0" + _tempPart : _tempPart;

                    _tempPart = _fileInfo.LastWriteTime.Month.ToString();
                    _retDateTimeString = _retDateTimeString + "." + (_tempPart.Length == 1 ? "0" + _tempPart : _tempPart);

                    _retDateTimeString = _retDateTimeString + "." + _fileInfo.LastWriteTime.Year.ToString();

                    //Get time
                    _tempPart = _fileInfo.LastWriteTime.Hour.ToString();
                    _retDateTimeString = _retDateTimeString + " " + (_tempPart.Length == 1 ? "0" + _tempPart : _tempPart);

                    _tempPart = _fileInfo.LastWriteTime.Minute.ToString();
                    _retDateTimeString = _retDateTimeString + ":" + (_tempPart.Length == 1 ? "0" + _tempPart : _tempPart);

                    _tempPart = _fileInfo.LastWriteTime.Second.ToString();
                    _retDateTimeString = _retDateTimeString + ":" + (_tempPart.Length == 1 ? "0" + _tempPart : _tempPart);
                }

                return _retDateTimeString;
            }
            catch
            {
                return "01.01.1001 00:00:00";
            }
            finally
            {
                _fileInfo = null;
            }
        }
        #endregion File Methods =============================



        #region List View Operations ========================
        /// <summary>
        /// Linear scan comparing each item's main Text with the search text using ordinal,
        /// case-sensitive equality; subitem columns are ignored, and an empty list returns false.
        /// </summary>
        public static bool ListView_Contains(ListView _listView, string _searchText)
        {
            bool _contains = false;

            foreach (ListViewItem item in _listView.Items)
            {
                if (item.Text == _searchText)
                {
                    _contains = true;
                    break;
                }

            }

            return _contains;
        }

        /// <summary>
        /// Sets every item's Checked flag to the given value; items whose state changes may raise
        /// the ListView's check events, so any handlers run once for each such item.
        /// </summary>
        public static void ListView_ChnageCheckedState(ListView _listView, bool _selected)
        {
            //This method sets the checked state of all the items of the ListView.

            foreach (ListViewItem itemLoop in _listView.Items)
            {
                itemLoop.Checked = _selected;
            }
        }

        /// <summary>
        /// Removes each item whose Checked flag is set; unchecked items stay in their existing
        /// order.
        /// </summary>
        public static void ListView_RemoveCheckedItems(ListView _listView)
        {
            //This method removes all the checked items of the ListView.

            foreach (ListViewItem itemLoop in _listView.Items)
            {
                if (itemLoop.Checked)
                    _listView.Items.Remove(itemLoop);
            }
        }
        #endregion List View Operations =====================

        //*****************************************
        //******** C O M M O N   R O U T I N E S ***********
        //*****************************************
        public static ArrayList FileDialog_GetFilesList(string _title, bool _readOnly, bool _multiSelect, string _filter)
        {
            // Shows an open-file dialog and returns the chosen paths as strings in an ArrayList,
            // which stays empty when the user cancels; with multiselect off it holds at most one
            // path.
            ArrayList _fileList = new ArrayList();

            OpenFileDialog _openDlg = new OpenFileDialog();
            _openDlg.Title = _title;
            _openDlg.ShowReadOnly = _readOnly;
            _openDlg.Multiselect = _multiSelect;
            // A blank filter falls back to showing all files. The filter must not be null because
            // Trim is called on it, and a malformed filter makes the dialog's Filter setter throw.
            if (_filter.Trim().Length > 0)
                _openDlg.Filter = _filter;
            else
                _openDlg.Filter = "All files (*.*)|*.*";

            if (_openDlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string _fileName in _openDlg.FileNames)
                {
                    _fileList.Add(_fileName);
                }
            }

            return _fileList;
        }

        //*****************************************
        //******** C O M M O N   R O U T I N E S ***********
        //*****************************************
        public static string NullObjToString(this object _anyThing)
        {
            // Extension method, usable as x.NullObjToString(): a null reference gives "" instead
            // of throwing; otherwise the result is the object's ToString().
            if (_anyThing != null)
                return _anyThing.ToString();
            else
                return "";
        }

        //*****************************************
        //************* I N P U T   O P S *************
        //*****************************************
        //This is to ask the user path input. The input should be path containing only forlders and no file name.
        //The path is validated against that the values is a legal path value as well as NO file name should be present in the path.
        public static string GetAFolderPathInputFromUser(string _defaultValue)
        {
            // Prompts for an absolute folder path and keeps asking until the text passes every
            // check or the user leaves it blank, which returns "". Each retry calls the method
            // again with the rejected text as the new default, so the user edits it rather than
            // retyping it.
            string _strInput = "";

            // The prompt, caption and three error texts come from the Global resource group;
            // IsValidDirPath uses the same three error indexes, so both report identical messages.
            string _entryText = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 42);
            string _caption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 43);
            string _err1 = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 36);
            string _err2 = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 37);
            string _err3 = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 38);
            string _errCaption = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, (int)ZP_GlobalTextItems.Word_Error);


            //Set the return
            try
            {
                // Single-line input box; whatever text it yields drives the checks below.
                _strInput = GetUserInput(_caption, _entryText, _defaultValue, false);

                //Check for the exit condition
                if (_strInput.Trim() == "")
                    return "";

                
                

                //Check _theValue against illegal characters in a path; the platform's own directory
                //separator ('/' under Mono on Unix) is no special char
                Regex _rx = new Regex(@"[/*?'""<>|]".Replace(Path.DirectorySeparatorChar.ToString(), ""));
                // The character class holds slash, asterisk, question mark, single and double
                // quote, angle brackets and pipe, minus the platform directory separator. On
                // Windows that separator is a backslash, which is not in the class, so nothing is
                // removed, and colon and backslash are allowed anywhere.
                bool _containsSpecialChar = _rx.Match(_strInput).Success;

                //Check for Path.HasExtension()
                if (System.IO.Path.HasExtension(_strInput))
                {
                    // The checks run in a fixed order (extension, then rootedness, then special
                    // characters), and only the first failure is reported. "C:\Temp\a.txt" fails
                    // on the extension, and so does a folder name with a dot such as "C:\v1.2",
                    // whose ".2" counts as an extension.
                    MessageBox.Show(_err1, _errCaption);
                    return GetAFolderPathInputFromUser(_strInput);
                }
                else if (!Path.IsPathRooted(_strInput))
                {
                    // IsPathRooted accepts both "C:\Temp" and "\Temp", so a path relative to the
                    // current drive passes this test; "Temp\Sub" does not.
                    MessageBox.Show(_err2, _errCaption);
                    return GetAFolderPathInputFromUser(_strInput);
                }
                else if (_containsSpecialChar)
                {
                    MessageBox.Show(_err3, _errCaption);
                    return GetAFolderPathInputFromUser(_strInput);
                }
                else
                    return _strInput;
            }
            catch(System.ArgumentNullException)
            {
                // Reached only if a path API receives null; the user sees the special-character
                // message and is asked again with an empty default.
                MessageBox.Show(_err3, _errCaption);
                return GetAFolderPathInputFromUser("");

            }
            catch(Exception _excep)
            {
                // Any other failure, such as path characters that a path API refuses, shows that
                // exception's message and restarts the prompt with an empty default, discarding
                // what was typed.
                MessageBox.Show(_excep.Message, _errCaption);
            //Ask user input once again
            return GetAFolderPathInputFromUser("");
            }         
        }

        //******************************************************************
        //*************** Directory Version of Control *********************
        //******************************************************************

        [Description("Show Directory Dialog box to get a Dirctory name")]
        public static string ShowDialog_Directory(string _defaultPath, string _FolderDialogTitle)
        {
            // Folder picker with a new-folder button, opened at _defaultPath; returns the chosen
            // path, or "" when the user cancels.
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.ShowNewFolderButton = true;
            fbd.SelectedPath = _defaultPath;
            fbd.Description = _FolderDialogTitle;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                return fbd.SelectedPath;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Chooses between a proposed directory and the current one. An existing _newValue wins
        /// outright; otherwise the folder dialog may be offered, opened at _newValue, and a cancel,
        /// or a failure with no dialog, falls back to _currentValue. For example, current "C:\A"
        /// and new "C:\Missing" with the dialog cancelled returns "C:\A".
        /// </summary>
        [Description("Validate the given path and return _newValue if validated otherwise return _currentValue.")]
        public static string GetDirPathAfterValidation(string _currentValue, string _newValue, bool _showFolderDialogIfFail, string _FolderDialogTitle)
        {
            string _retVal = "";
            // The length test keeps Directory.Exists from being asked about an empty string; a
            // null _newValue throws here because the method has no catch.
            if (_newValue.Length > 0 && Directory.Exists(_newValue))
                _retVal = _newValue;
            else
            {
                if (_showFolderDialogIfFail)
                {
                    _retVal = ShowDialog_Directory(_newValue, _FolderDialogTitle);
                    if(_retVal == "")
                        _retVal = _currentValue;
                }
                else
                    _retVal = _currentValue;
            }

            return _retVal;
        }

        /// <summary>
        /// Returns "" when the path passes; otherwise it returns the first failing check's resource
        /// text, in the same order as GetAFolderPathInputFromUser: extension, then not rooted, then
        /// special characters. An empty string fails as not rooted, and any other path API
        /// exception returns that exception's message.
        /// </summary>
        [Description("Validate input and return error message if provided inputs is not a valid dir path.")]
        public static string IsValidDirPath(string _pathToValidate)
        {
            string _errMessage = "";
            string _err1 = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 36);
            string _err2 = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 37);
            string _err3 = ZHelperRoutines.Get_TextItem(ZP_ResourceGroups.Global, 38);



            try
            {
                //Check _theValue against illegal characters in a path
                // The platform's own directory separator ('/' under Mono on Unix) is no special char.
                Regex _rx = new Regex(@"[/*?'""<>|]".Replace(Path.DirectorySeparatorChar.ToString(), ""));
                bool _containsSpecialChar = _rx.Match(_pathToValidate).Success;
                if (System.IO.Path.HasExtension(_pathToValidate))
                {
                    _errMessage = _err1;
                }
                else if (!Path.IsPathRooted(_pathToValidate))
                {
                    _errMessage = _err2;
                }
                else if (_containsSpecialChar)
                {
                    _errMessage = _err3;
                }

                // An empty result is the success signal, so callers test its Length rather than a
                // boolean.
                return _errMessage;

            }
            catch (System.ArgumentNullException)
            {
                _errMessage = _err3;
                return _errMessage;

            }
            catch (Exception _excep)
            {
                return _excep.Message;
            }
        }

        /// <summary>
        /// Opens the InputBox modally with the given caption, instructions, default and multiline
        /// choice, reads InputValue after ShowDialog returns, and closes the form; there is no
        /// exception handling, so failures reach the caller.
        /// </summary>
        public static string GetUserInput(string _windowCaption, string _instructions, string _defaultValue, bool _allowMultilineInput)
        {
            //This method gets a user input and return it as string

            string _retVal = "";

            InputBox _inputBox;

            _inputBox = new InputBox(_windowCaption, _instructions, _defaultValue, _allowMultilineInput);
            _inputBox.ShowDialog();
            _retVal = _inputBox.InputValue;
            _inputBox.Close();
            _inputBox = null;

            return _retVal;
        }

        /// <summary>
        /// Integer variant. It returns true with the parsed value, or false with -1 when the text
        /// is empty or an unexpected error occurs. When the text does not convert, it shows an
        /// error box and asks again.
        /// </summary>
        public static bool GetUserInput(string _windowCaption, string _instructions, string _defaultValue, out int _userInputVal)
        {
            //This method gets a user input and return it as number

            string _retVal = "";
            int _intVal = 0;
            bool _valIsValid = false;

            // An out parameter must be assigned before any return, so -1 is the result for every
            // false outcome.
            _userInputVal = -1;


            try
            {
                InputBox _inputBox;

                _inputBox = new InputBox(_windowCaption, _instructions, _defaultValue, false);
                _inputBox.ShowDialog();
                _retVal = _inputBox.InputValue;
                _inputBox.Close();
                _inputBox = null;

                // Empty text, the way a user declines, ends the prompt with false instead of a
                // retry.
                if (_retVal.Length == 0)
                    return false;

                // The flag is true only while Convert.ToInt32 runs, which lets the catch tell a
                // conversion failure from any other error: "12a" throws FormatException and
                // "3000000000" throws OverflowException, both with the flag set, so both lead to a
                // retry.
                _valIsValid = true;
                _intVal = Convert.ToInt32(_retVal);
                _valIsValid = false;

                _userInputVal = _intVal;

                return true;

            }
            catch (Exception)
            {
                // The retry calls the method again with the original default rather than the
                // rejected text, adding one stack frame for each invalid attempt.
                if (_valIsValid)
                {
                    MessageBox.Show("Entered inputs is not valid. Please enter a valid number", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //Recall this method
                    return GetUserInput(_windowCaption, _instructions, _defaultValue, out _userInputVal);
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Same flow as the Int32 overload but converting with Convert.ToInt64, so "3000000000"
        /// succeeds here; only non-numeric text or text outside the 64-bit range leads to the
        /// retry.
        /// </summary>
        public static bool GetUserInput(string _windowCaption, string _instructions, string _defaultValue, out Int64 _userInputVal)
        {
            //This method gets a user input and return it as number

            string _retVal = "";
            Int64 _intVal = 0;
            bool _valIsValid = false;

            _userInputVal = -1;


            try
            {
                InputBox _inputBox;

                _inputBox = new InputBox(_windowCaption, _instructions, _defaultValue, false);
                _inputBox.ShowDialog();
                _retVal = _inputBox.InputValue;
                _inputBox.Close();
                _inputBox = null;

                if (_retVal.Length == 0)
                    return false;

                _valIsValid = true;
                _intVal = Convert.ToInt64(_retVal);
                _valIsValid = false;

                _userInputVal = _intVal;

                return true;

            }
            catch (Exception)
            {
                if (_valIsValid)
                {
                    MessageBox.Show("Entered inputs is not valid. Please enter a valid number", "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //Recall this method
                    return GetUserInput(_windowCaption, _instructions, _defaultValue, out _userInputVal);
                }
                else
                    return false;
            }
            
        }

        /// <summary>
        /// Returns true when the text parses as an absolute URI, judged only by whether the Uri
        /// constructor throws; a host name without a scheme, or a null string, returns false.
        /// </summary>
        [Description("Take the ServerTask as string name and check if this is equivalent to the given specific Task Type")]
        public static bool IsValidURLSyntax(string _urlText)
        {
            bool _checkResult = true;

            try
            {
                Uri _theUri = new Uri(_urlText);
                return _checkResult;
            }
            catch (Exception )
            {                
                return false;
            }
        }


        //***********************************************************************************
        //***************     Assembly File Validation Ops      *****************************
        //***********************************************************************************
        [Description("Validate an Assembly for Strong Name & Assembly Name and return result in output buffers.")]
        public static bool ValidateAssemblyIntegrity(string _filePath, out bool _isStrongNameAssembly, out bool _isFileNameMatchAssemblyName,
                        out bool _isVersionDefined, ref ArrayList _assemblyRuntimeVersion)
        {
            // Reads assembly identity without loading the assembly. It returns false when the file
            // is missing or is not a managed assembly; otherwise it returns true with three flags:
            // a public key is present, the file name equals the assembly name, and the version is
            // non-zero. The out flags are set to false first, so they hold defined values on every
            // return.
            _isStrongNameAssembly = false;
            _isFileNameMatchAssemblyName = false;
            _isVersionDefined = false;

            AssemblyName _loadedAssemblyName;

            try
            {
                //Check Assembly presence
                _loadedAssemblyName = AssemblyName.GetAssemblyName(_filePath);

                if (_loadedAssemblyName == null)
                    return false;

                //Check for Assembly Runtime Version
                //
                //Note: There is no operation to get the runtime version
                //          the Assembly Object has to be loaded in the current app domain 
                //          which is not allowed


                //Check strong name
                _isStrongNameAssembly = _loadedAssemblyName.Flags.ToString().ToLower().Contains("publickey");

                //Check for assemlby name
                _isFileNameMatchAssemblyName = IsAssemblyNameMatchingFileName(_filePath, _loadedAssemblyName.Name);

                //Check for Any Version or Revision specifc
                Version _version = _loadedAssemblyName.Version;
                if (_version != null)
                {
                    //Any non-zero value means some version is defined
                    if (_version.Major > 0 || _version.Build > 0 || _version.Minor > 0 || _version.Revision > 0 || _version.MajorRevision > 0 || _version.MinorRevision > 0)
                        _isVersionDefined = true;
                }

                return true;


            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                _loadedAssemblyName = null;
            }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any code that calls it fails to compile. It
        /// returns null for a missing file and, when the reflection-only load throws, looks for an
        /// assembly already in that context with the same location.
        /// </summary>
        [Obsolete("Do not use this method becasue this loads assembly in current app domain", true)]
        private static System.Reflection.Assembly ValidateAssemblyIntegrity_LoadAssembly(string _assemblyFilePath)
        {
            try
            {
                if (File.Exists(_assemblyFilePath))
                    return System.Reflection.Assembly.ReflectionOnlyLoadFrom(_assemblyFilePath);
                else
                    return null;
            }
            catch (Exception)
            {
                return ValidateAssemblyIntegrity_FindAssemblyInCurrentDomain(_assemblyFilePath);
            }
        }

        /// <summary>
        /// Also blocked at compile time by its Obsolete attribute. It scans the current domain's
        /// reflection-only assemblies and returns the first whose Location equals the path by
        /// exact, case-sensitive string comparison, or null.
        /// </summary>
        [Obsolete("Do not use this method becasue this loads assembly in current app domain", true)]
        private static System.Reflection.Assembly ValidateAssemblyIntegrity_FindAssemblyInCurrentDomain(string _assemblyFilePath)
        {
            try
            {
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.ReflectionOnlyGetAssemblies())
                {
                    if (assembly.Location == _assemblyFilePath)
                        return assembly;
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Treats an assembly as strong-named when its name carries a non-empty public key token; a
        /// null reference returns false. The ref modifier means the caller must pass a variable,
        /// which the method never reassigns.
        /// </summary>
        [Description("Take a loaded assembly and check if this is a strong name assembly.")]
        public static bool IsStrongNameAssembly(ref System.Reflection.Assembly _assembly)
        {
            if (_assembly == null)
                return false;

            //A strong named assembly should have a public key token
            byte[] _publicKey = _assembly.GetName().GetPublicKeyToken();
            if (_publicKey.GetLength(0) > 0)
                return true;
            else
                return false;

        }

        private static bool IsStrongNameAssemblyEx(string _assemblyFullPath)
        {
            bool _retVal = false;

            try
            {
                return _retVal;

            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
                return false;
            }
        }

        /// <summary>
        /// Blocked at compile time by its Obsolete attribute. It compares the loaded assembly's
        /// simple name with the file name minus its extension, case-sensitively, so "Abc" matches
        /// "Abc.dll" but not "abc.dll".
        /// </summary>
        [Description("Take a laoded assembly and check if the 'Assembly Name' is same as of file name.")]
        [Obsolete("Avoid this method and use the other variant", true)]
        public static bool IsAssemblyNameMatchingFileName(string _filePath, ref System.Reflection.Assembly _assembly)
        {
            bool _retVal = false;

            if (_assembly == null)
                return false;

            FileInfo _fileInfo = new FileInfo(_filePath);
            if (_fileInfo != null && _assembly.GetName().Name == _fileInfo.Name.Replace(_fileInfo.Extension, ""))
                _retVal = true;

            _fileInfo = null;

            return _retVal;

        }

        /// <summary>
        /// Case-insensitive, trimmed comparison of a simple assembly name with the file name
        /// stripped of its extension: "C:\TEMP\Abc.DLL" and "abc" match. Replace removes every
        /// occurrence of the extension text, so "Lib.dllx.dll" is compared as "Libx". A null name
        /// becomes "", and any exception yields false.
        /// </summary>
        [Description("Take a AssemblyName object and check if the 'Assembly Name' is same as of file name.")]
        public static bool IsAssemblyNameMatchingFileName(string _filePath, string _assemblyName)
        {
            bool _retVal = false;
            FileInfo _fileInfo = null;

            //This method does the following
            //Assembly Name: ABC
            //File Name: ABC.dll
            // ---> SHOULD BE CONSIDERED THE SAME...
            //File Path = C:\TEMP\ABC.dll

            try
            {

                _fileInfo = new FileInfo(_filePath);  //C:\TEMP\ABC.dll

                if (_fileInfo != null)
                    _retVal = NullObjToString(_assemblyName).ToLower().Trim() == _fileInfo.Name.Replace(_fileInfo.Extension, "").ToLower().Trim();

                
            }
            catch (Exception)
            {
               //supress errors
            }
            finally
            {
                _fileInfo = null;
            }

            return _retVal;

        }
        #region Assemblies File Operation ========================

        /// <summary>
        /// Creates a folder, asking first before wiping an existing one: No (the default button)
        /// returns false and leaves it intact, while Yes deletes it with all its contents and
        /// recreates it empty. Exceptions from Delete or Create are not caught and reach the
        /// caller.
        /// </summary>
        [Description("Create new folder in the given path")]
        public static bool CreateFolder(string _forlderPath)
        {
            DirectoryInfo _folder;

            string _message = "";
             _message = "The folder '" + IH_PLACEHOLDER + "' already exists. If you continue the existing folder contents will be removed. Do you want to continue?";

            //Chekc if forlder already exists
            _folder = new DirectoryInfo(_forlderPath);
            if (_folder.Exists)
            {
                _message = _message.Replace(IH_PLACEHOLDER, _forlderPath);
                // Button2 is the default, so pressing Enter answers No and keeps the existing
                // contents.
                if (MessageBox.Show(_message, "Please confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }

                //Delete the forlder
                _folder.Delete(true);
            }

           // Reached for a new folder and after a confirmed delete; DirectoryInfo.Create also
           // creates any missing parent folders.
           _folder.Create();
            return true;
        }

        /// <summary>
        /// Confirms and deletes an existing package file, then checks that the source folder
        /// exists. Retry on the missing-folder box runs the whole method again, including the
        /// package check, and Cancel returns false.
        /// </summary>
        [Description("**Not implemented fully - Create new folder in the given path")]
        public static bool CompressFolderContents(string _contentsforlderFullPath, string _compressFileFullName)
        {
            DirectoryInfo _folder;

            string _message = "";
            _message = "The package file '" + IH_PLACEHOLDER + "' already exists. If you continue the existing package file will be replaced. Do you want to continue?";

            //Chekc if package file already exists
           
            if (File.Exists(_compressFileFullName))
            {
                _message = _message.Replace(IH_PLACEHOLDER, _compressFileFullName);
                if (MessageBox.Show(_message, "Please confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    // The deletion happens as soon as the user confirms, before the source folder
                    // is checked.
                    File.Delete(_compressFileFullName); 
                }
            }

            //Now check if the source folder exists which is to be compressed
            _folder = new DirectoryInfo(_contentsforlderFullPath);
            if (!_folder.Exists)
            {
                _message = "The contents folder '" + _contentsforlderFullPath + "' does not exists. Please provide a valid directory path.";

                if(MessageBox.Show(_message, "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button2) == DialogResult.Retry)
                {
                    return CompressFolderContents(_contentsforlderFullPath, _compressFileFullName);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }



        #endregion Assemblies File Operation =====================
        #region File & Folder Operation =========================
        //This is to ask the user file input.
        public static string AskUserForFilePath(string _OpenDialogFilter)
        {
            // Returns the chosen file path, or "" on cancel. RestoreDirectory puts the process's
            // current directory back after the dialog closes.
            string _retVal = "";

            //Get Source Path from User ======
            OpenFileDialog _OpenFileDialog = new OpenFileDialog();
            // Only an empty filter is replaced with the all-files pattern; a null filter skips
            // this branch and is assigned to the dialog as is.
            if (_OpenDialogFilter != null && _OpenDialogFilter.Length == 0)
                _OpenDialogFilter = "All files (*.*)|*.*";

            _OpenFileDialog.Filter = _OpenDialogFilter;
            _OpenFileDialog.FilterIndex = 1;
            _OpenFileDialog.RestoreDirectory = true;

            if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                _retVal = _OpenFileDialog.FileName;
            }

            return _retVal;
        }

        //This is to ask the user path input
        public static string ShowDialog_SaveAs(string _filter, string _dialogTitle, string _initialDirectory)
        {
            //This method gets a user input and return it as string

            string _retVal = "";
            // Save dialog that adds a default extension, requires the folder to exist, validates
            // names and asks before overwriting. Each empty argument leaves the dialog's own
            // default for that setting; a null argument throws on Length and the catch returns "",
            // the same value as a cancel.
            SaveFileDialog _saveFileDialog = null;

            try
            {
                _saveFileDialog = new SaveFileDialog();

                _saveFileDialog.AddExtension = true;
                _saveFileDialog.CheckPathExists = true;

                if (_dialogTitle.Length > 0)
                    _saveFileDialog.Title = _dialogTitle;

                if (_initialDirectory.Length > 0)
                    _saveFileDialog.InitialDirectory = _initialDirectory;

                if (_filter.Length > 0)
                {
                    _saveFileDialog.Filter = _filter;
                    _saveFileDialog.FilterIndex = 1;
                }

                _saveFileDialog.RestoreDirectory = true;
                _saveFileDialog.OverwritePrompt = true;
                _saveFileDialog.ValidateNames = true;


                if (_saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _retVal = _saveFileDialog.FileName;
                }

                return _retVal;

            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                _saveFileDialog = null;
            }


        }
        /// <summary>
        /// Convenience overload with no filter, title or starting folder.
        /// </summary>
        public static string ShowDialog_SaveAs()
        {
            return ShowDialog_SaveAs("", "", "");
        }
        #endregion File & Folder Operation ======================



        #region Parameter Parsing ===========================

        #region  NEW set delim parser
        //The settings string has the following syntax:
        //      <=><>Name<=>Value<>Name2<=>Value2<>
        //The first 3 characters define the delimiters: start flag, value separator and end flag.
        //The method returns true if the settings string _value is in correct sytnax.
        //The method returns false if the value is not in expected syntax.
        //_hDataList contains the parsed name / value pairs.
        internal static bool ParseMultiSettingsInput(string _value, out Hashtable _hDataList)
        {
            // These flags track position within the current pair: SF after a start flag, VSO after
            // the first value separator, EF for an end flag just read. The parser accepts three
            // delimiter characters followed by pairs; for example, "<=><A=1><B=2>" with start '<',
            // separator '=' and end '>' gives A=1 and B=2.
            bool _SF_Met = false;
            bool _EF_Met = false;
            bool _VSO_Met = false;

            StringBuilder _sbName = new StringBuilder();
            StringBuilder _sbValue = new StringBuilder();
            // Assigned before the try, so the out parameter is set on every path, including an
            // early false.
            _hDataList = new Hashtable();


            //Precheck for insufficient input
            //Minimum input is like this " <>N<=>V<> "
            try
            {

                // Seven characters is the shortest input that can pass: three delimiters plus one
                // pair with an empty value, such as "<=><A=>". A null _value throws on Length, and
                // the catch returns false.
                if (_value.Length < 7)
                    return false;

                //Get value delimiters and check for delimiter validations
                char[] arrValDelim = _value.ToCharArray(0, 3);      //Retrieve first 3 characters == <=>
                // Any three characters work as delimiters; with "#:;" the input "#:;#k:v;" parses
                // to k=v.
                char SF = arrValDelim[0];
                char VSO = arrValDelim[1];
                char EF = arrValDelim[2];
                // Trimming after the delimiters are removed lets spaces sit between the header and
                // the first pair, or after the last pair.
                _value = _value.Substring(3).Trim();                //Remove first 3 characters


                // PRE-CHECK -- IF
                // ***** VALUE DOES NOT STARTS WITH "<" or ENDS WITH ">"
                // ***** DO NOT CHECK ANYMORE  
                if (!_value.StartsWith(SF.ToString()) || !_value.EndsWith(EF.ToString()))
                    return false;

                     


                // Single pass over the characters; any delimiter in the wrong state returns false
                // at once. "<=><A>" fails because the end flag arrives before a separator,
                // "<=><A<B=1>" fails on the second start flag, and "<=><A=1>=<B=2>" fails on the
                // separator between pairs.
                foreach (char curChar in _value.ToCharArray())
                {
                    //CEHK FOR SEVERAL ERRORS ===
                    //1- [START] Reading a name where $SF_EXPECTED SHOULD HAVE BEEN $SF
                    if (_SF_Met && curChar == SF)
                        return false;

                    //2- [Start] Reading a value where $EF_EXPECTED SHOULD HAVE BEEN $EF
                    if (_EF_Met && curChar == EF)
                        return false;
                    
                    //3- [Start] expeccting $SF OR $VSO but found $EF
                    if (!_SF_Met && curChar == EF)
                        return false;

                    //4- [START] expecting $SF OR $EF but found $VSO
                    if (!_SF_Met && curChar == VSO)
                        return false;
                    
                    //5- [END] expecting $VSO but found $EF
                    if (!_VSO_Met && curChar == EF)
                        return false;



                    //NOW START CHECKING FOR SF :) EF :) and VSO :)
                    //Also, reset buffers if END or START FLAG met.
                    if (!_SF_Met && curChar == SF)
                        _SF_Met = true;

                    // The flags are raised only after the error checks, so those checks see the
                    // state before this character.
                    if (!_EF_Met && curChar == EF)
                        _EF_Met = true;

                    if (!_VSO_Met && curChar == VSO)
                        _VSO_Met = true;




                    //RESET all the buffers when $SF is hit
                    if (_SF_Met && curChar == SF)
                    {
                        // A start flag opens a new pair and discards any text gathered since the
                        // previous end flag; plain characters between pairs, such as spaces, go
                        // into the name buffer and are dropped here.
                        _sbName = new StringBuilder();
                        _sbValue = new StringBuilder();

                        _VSO_Met = false;
                        _EF_Met = false;
                    }
                    else if (_EF_Met == true)
                    {
                        String name;
                        if (_sbValue.Length == 0)
                            _sbValue.Append("");

                        //Check for newly found name and add/modify
                            name = _sbName.ToString().Trim();
                            // Names and values are trimmed, and names keep their case. A repeated
                            // name overwrites the earlier value, so "<=><A=1><A=2>" yields A=2,
                            // and "<=><=V>" stores V under an empty name.
                            if (_hDataList.ContainsKey(name))
                            {
                                //Modify the value
                                _hDataList[name] = _sbValue.ToString().Trim();
                            }
                            else
                            {
                                //Add new item
                                _hDataList.Add(name, _sbValue.ToString().Trim());
                            }

                        // Clearing all three flags puts the parser back between pairs, where only
                        // a start flag or plain characters are accepted.
                        _SF_Met = false;
                        _VSO_Met = false;
                        _EF_Met = false;
                    }
                    else if(!_VSO_Met)
                        _sbName.Append(curChar);
                    else if (curChar == VSO)
                    {
                        // A separator after the first one belongs to the value, except while the
                        // value is still empty: "<=><A=x=y>" gives "x=y", but "<=><A==y>" gives
                        // "y".
                        if(_sbValue.Length>0)
                            _sbValue.Append(curChar);
                    }
                    else if (_VSO_Met)
                        _sbValue.Append(curChar);

                }


                // True means every character was accepted; no text can follow the last end flag,
                // because the trimmed input must end with that flag.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Syntax-only check that runs the full parser and discards the table.
        /// </summary>
        internal static bool ParseMultiSettingsInput(string _value)
        {
            Hashtable _dataList = null;
            try
            {
                return ParseMultiSettingsInput(_value, out _dataList);
            }
            catch
            {
                return false;
            }
            finally
            {
                _dataList = null;
            }
        }
        #endregion

        #endregion Parameter Parsing ========================



        #region Directory Entry Ops =========================
        //Find available next web site id and return as "long"
        //Returns highest existing id+1
        internal static long GetNextAvailableSiteID(string _serverName)
        {
            // Walks the children of the server's W3SVC entry and returns one more than the highest
            // numeric name among web server entries: sites 1 and 3 give 4. No sites, or any
            // failure such as an unreachable server, gives 0.
            long _nextID = 0;
            long _IDToTest=0;
            try
            {
                //BASE PATH : IIS://[SERVER]/W3SVC
                string _metabasePath = IH_METABASEPATH_IISW3SVC.Replace(IH_PLACEHOLDER, _serverName);
                DirectoryEntry rootEntry = new DirectoryEntry(_metabasePath);

                foreach (DirectoryEntry _entry in rootEntry.Children)
                {
                    // Only web server entries count; every other child entry is skipped.
                    if (_entry.SchemaClassName.ToLower() == IH_TEXT_IISWEBSERVER_L)
                    {
                        // A web server entry whose name is not numeric makes Convert throw, which
                        // ends the whole scan with 0 rather than skipping that entry.
                        _IDToTest = Convert.ToInt64(_entry.Name);
                        if (_IDToTest >= _nextID)
                            _nextID = _IDToTest +1;
                    }
                }

                return _nextID;

            }
            catch
            {
                return 0;
            }
        }

        //Sets a property into a given DirectoryEntry with the assumption that
        //  a value MAY or MAY NOT already exists.
        //IMPORTANT: Only the first value of an existing property is replaced.
        //An existing value is converted to the type of the current value (bool, int, long, DateTime).
        internal static bool DirectoryEntry_SetProperty(DirectoryEntry _deObject, string propertyName, object newValue, bool _commitChanges)
        {
            // Writes one value into a named property of a directory entry and optionally commits.
            // An empty property gets a one-element array. If the property holds a single bool,
            // int, long or DateTime, the new value is converted to that type and written at index
            // 0; anything else is written as given at index 0. Returns false for a null entry, a
            // failed conversion or any exception.
            PropertyValueCollection _theProperty = null;
            string _propValSetColType;
            object[] arrValues;
            Object _tempValue;


            bool _retVal = false;

            try
            {
                if (_deObject == null)
                    return false;

                //Find the property among the existing property names
                foreach (string _propName in _deObject.Properties.PropertyNames)
                {
                    // The existing name is lowered and trimmed, but propertyName is compared as
                    // passed, so this loop finds a match only when the caller supplies the name in
                    // lower case; otherwise the indexer lookup below is used.
                    if (_propName.ToLower().Trim() == propertyName)
                    {
                        _theProperty = _deObject.Properties[_propName];
                        break;
                    }
                }

                //Check for the property, if it does not exist, create a new one
                if (_theProperty == null)
                    _theProperty = _deObject.Properties[propertyName];

                if (_theProperty == null)
                    return false;

                //CHECK IF FRESH VALUE IS TO BE ASSIGNED 
                if (_theProperty.Value == null)
                {
                    // PropertyValueCollection.Value is null when the property holds no values, so
                    // the new value becomes its only element.
                    arrValues = new object[1];
                    arrValues[0] = newValue;
                    _theProperty.Value = arrValues;
                    _retVal = true;
                }
                else
                {
                    //Find type
                    _propValSetColType = _theProperty.Value.GetType().ToString().ToLower();

                    //Set any column collection using an object of its values
                    if (_propValSetColType == "system.boolean")
                    {
                        // With one stored value, Value returns that object, so its runtime type
                        // selects the conversion. An Int32 property given "80" stores 80, and a
                        // Boolean property given "true" stores true; "abc" for an Int32 throws
                        // FormatException and the method returns false.
                        _tempValue = Convert.ChangeType(newValue, TypeCode.Boolean);
                    }
                    else if (_propValSetColType == "system.int32")
                    {
                        _tempValue = Convert.ChangeType(newValue, TypeCode.Int32);
                    }
                    else if (_propValSetColType == "system.int64")
                    {
                        _tempValue = Convert.ChangeType(newValue, TypeCode.Int64);
                    }
                    else if (_propValSetColType == "system.datetime")
                    {
                        _tempValue = Convert.ChangeType(newValue, TypeCode.DateTime);
                    }
                    else
                    {
                        // Strings and multi-valued properties land here: with several stored
                        // values, Value is an object array, so there is no conversion and only the
                        // first element is replaced below.
                        _tempValue = newValue;
                    }

                    //Check _tempValue for NULL value
                    if (_tempValue != null)
                    {
                        // Only index 0 changes; a property with three values keeps its second and
                        // third values.
                        _theProperty[0] = _tempValue;
                        _retVal = true;
                    }
                }


                // The commit happens only after a successful write and only on request, so callers
                // can batch several changes and commit once.
                if (_retVal)
                {
                    //Commit changes to aviod ERROR VALUES IMMEDIATELY
                    if (_commitChanges)
                        _deObject.CommitChanges();
                }


                return _retVal;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Applies a delimited settings string to a directory entry: the text is trimmed and parsed
        /// with ParseMultiSettingsInput, and each name/value pair is written with
        /// DirectoryEntry_SetProperty and committed at once. Returns false for a null entry or for
        /// blank or malformed text; an exception is handed back through _exception.
        /// </summary>
        internal static bool DirectoryEntry_UpdateSettings(DirectoryEntry _targetVDir, string _settings, out Exception _exception)
        {
            _exception = null;
            Hashtable _dataList = new Hashtable();
            try
            {
                // A null _settings throws on Trim; the catch records that exception and returns
                // false.
                _settings = _settings.Trim();
                if (_targetVDir == null || _settings.Length == 0)
                    return false;

                //Confirm the _value has the expected syntax
                if (!ParseMultiSettingsInput(_settings, out _dataList))
                    return false;

                //**************************************
                //******* SET ALL WEB_DIR PROPS ONE BY ONE
                String _theValue = ""; ;
                // Hashtable order is not defined, so properties are written in no particular
                // sequence; every value is passed as a string and converted inside
                // DirectoryEntry_SetProperty.
                foreach (String _settingName in _dataList.Keys)
                {
                    _theValue = _dataList[_settingName].ToString();
                    // Each write commits on its own, and its boolean result is not used, so the
                    // final true reports that parsing and iteration completed.
                    DirectoryEntry_SetProperty(_targetVDir, _settingName, _theValue, true);
                }
                //**************************************
            }
            catch (Exception _e)
            {
                _exception = _e;
                return false;
            }
            finally
            {
                _dataList = null;
            }

            return true;
        }



        #region OLD Code or Archived routines
        private static void DeleteVirtualDirectory(object virtualDirectory)
        {
        }

        /// <summary>
        /// Adds an application pool with the given name under the server's W3SVC/AppPools entry and
        /// commits it; any failure is swallowed.
        /// </summary>
        private static void CreateAppPool(string serverName, string appPoolName)
        {
            string appPoolDN = "IIS://" + serverName + "/W3SVC/AppPools";
            try
            {
                DirectoryEntry poolDE = new DirectoryEntry(appPoolDN);
                DirectoryEntry _iis6AppPool = poolDE.Children.Add(appPoolName, "IIsApplicationPool");
                _iis6AppPool.CommitChanges();
            }
            catch (Exception)
            {
                //supress errors
            }
        }

        /// <summary>
        /// Only entries whose schema class ends with "VirtualDir" are made into applications,
        /// through the AppCreate3 ADSI method with the pool name; other entries are left untouched,
        /// and errors are swallowed.
        /// </summary>
        private static void AssignVDirToAppPool(string metabasePath, string appPoolName)
        {
            try
            {
                DirectoryEntry targetVDir = new DirectoryEntry(metabasePath);
                string appClass = targetVDir.SchemaClassName.ToString();

                if (appClass.EndsWith("VirtualDir"))
                {
                    object[] MyMethodParameters = new object[] { 0, appPoolName, true };
                    targetVDir.Invoke("AppCreate3", MyMethodParameters);
                    targetVDir.Properties["AppIsolated"][0] = "2";
                }
            }
            catch (Exception)
            {
                //supress errors
            }
        }

        internal static DirectoryEntry FindAppPool(string _webServerName, string _poolName)
        {
            DirectoryEntry appPoolEntry = null;


            DirectoryEntry deAppPools = null;
            String _metabasePath = "";
            String _schemaClassName = "";

            try
            {
                //**************************
                //***** format for _webServerName --> IIS://[SERVER]/W3SVC
                if (_webServerName.ToLower().StartsWith("iis://") && _webServerName.ToLower().EndsWith("w3svc"))
                {
                    //Format OK
                    _metabasePath = _webServerName + "/AppPools";
                }
                else if (_webServerName.ToLower().StartsWith("iis://") && _webServerName.ToLower().EndsWith("apppools"))
                {
                    //Format OK
                    _metabasePath = _webServerName;
                }
                else
                {
                    //Does NOT start with IIS:// or ends with W3svc
                    _metabasePath = "IIS://" + _webServerName + "/W3SVC/AppPools";
                }

                //**************************
                //Check if the path even exists
                if (!DirectoryEntry.Exists(_metabasePath))
                    return null;


                //Continue search
                //*****************************
                deAppPools = new DirectoryEntry(_metabasePath);
                // RefreshCache loads the container's properties now, so an unreachable or denied
                // path throws here and the method returns null.
                deAppPools.RefreshCache();

                // Both sides are trimmed and lowered, so " MyPool " matches an entry named
                // "mypool".
                _poolName = _poolName.Trim().ToLower();
                foreach (DirectoryEntry _entry in deAppPools.Children)
                {
                    _schemaClassName = _entry.SchemaClassName.ToLower();
                    //Exact Match
                    if (_schemaClassName.EndsWith("applicationpool"))
                    {
                        //Entry name should be the pool name
                        if (_entry.Name.Trim().ToLower() == _poolName)
                        {
                            // A new entry built from the path is returned instead of the
                            // enumerated child, so it stays usable after deAppPools is disposed;
                            // the caller owns it.
                            appPoolEntry = new DirectoryEntry(_metabasePath + "/" + _entry.Name);
                            break;
                        }
                    }
                }

                deAppPools.Dispose();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                deAppPools = null;
            }

            return appPoolEntry;

        }

        //3 arguments are extreme mandatory - _webServerName, _identifierPropertyName, _identifierPropertyValue
        internal static DirectoryEntry FindWebSite(string _webServerName, string _identifierPropertyName, string _identifierPropertyValue)
        {
            // Finds the first web site under a server's web service whose named property holds the
            // given value, comparing name and value case-insensitively, for example ServerComment
            // equal to "default web site". Returns null when the service path is missing or is not
            // a web service, when no site matches, or when anything throws.
            DirectoryEntry siteToInstallInto = null;
            DirectoryEntry deWebServer = null;
            String _metabasePath = "";
            String _schemaClassName = "";

            try
            {
                //format for _webServerName --> IIS://[SERVER]/W3SVC
                if (_webServerName.ToLower().StartsWith("iis://") && _webServerName.ToLower().EndsWith("w3svc"))
                {
                    //Format OK
                    _metabasePath = _webServerName;
                }
                else
                    _metabasePath = "IIS://" + _webServerName + "/W3SVC";

                //**************************
                //Check if the path even exists
                if (!DirectoryEntry.Exists(_metabasePath))
                    return null;


                //Continue search
                //*****************************
                deWebServer = new DirectoryEntry(_metabasePath);
                deWebServer.RefreshCache();

                _schemaClassName = deWebServer.SchemaClassName;
                // The root must be a web service entry; any other schema class returns null after
                // the entry is released.
                if (!_schemaClassName.ToLower().EndsWith("webservice"))
                {
                    deWebServer.Dispose();
                    return null;
                }


                // A null property name or value throws here, and the catch returns null.
                _identifierPropertyName = _identifierPropertyName.ToLower().Trim();
                _identifierPropertyValue = _identifierPropertyValue.ToLower().Trim();
                foreach (DirectoryEntry _entry in deWebServer.Children)
                {
                    _schemaClassName = _entry.SchemaClassName.ToLower();

                    //Exact Match
                    if (_schemaClassName.EndsWith("webserver"))
                    {
                        foreach (string propertyString in _entry.Properties.PropertyNames)
                        {
                            //See if the given property matches
                            //If yes, get value to check
                            if (propertyString.ToLower() == _identifierPropertyName)
                            {
                                // A property can hold several values, so each one is compared; a
                                // site whose property lists two values matches on either of them.
                                foreach (object setting in _entry.Properties[propertyString])
                                {
                                    if (setting != null && setting.ToString().ToLower() == _identifierPropertyValue)
                                    {
                                        // The match is kept, and three nested breaks leave the
                                        // value, property and child loops in turn.
                                        siteToInstallInto = _entry;
                                        break;
                                    }
                                }

                                if (siteToInstallInto != null)
                                    break;
                            }
                        }

                        if (siteToInstallInto != null)
                            break;
                    }
                }

                deWebServer.Dispose();
            }
            catch (Exception )
            {
                return null;
            }
            finally
            {
                deWebServer = null;
            }

            return siteToInstallInto;

        }
        /// <summary>
        /// Same search with a site number filter: a matching site is chosen when _expectednSiteID
        /// is 0, when its name does not parse as a number, or when its number is at least the
        /// expected one. With an expected value of 5, matching sites 3 and 7, in that order, yield
        /// site 7.
        /// </summary>
        internal static DirectoryEntry FindWebSite(string _webServerName, string _identifierPropertyName, string _identifierPropertyValue, long _expectednSiteID)
        {
            DirectoryEntry siteToInstallInto = null;
            DirectoryEntry deWebServer = null;
            String _metabasePath = "";
            String _schemaClassName = "";
            long _id;

            try
            {
                //**************************
                //***** format for _webServerName --> IIS://[SERVER]/W3SVC
                if (_webServerName.ToLower().StartsWith("iis://") && _webServerName.ToLower().EndsWith("w3svc"))
                {
                    //Format OK
                    _metabasePath = _webServerName;
                }
                else
                    _metabasePath = "IIS://" + _webServerName + "/W3SVC";

                //**************************
                //Check if the path even exists
                if (!DirectoryEntry.Exists(_metabasePath))
                    return null;


                //Continue search
                //*****************************
                deWebServer = new DirectoryEntry(_metabasePath);
                deWebServer.RefreshCache();

                _schemaClassName = deWebServer.SchemaClassName;
                if (!_schemaClassName.ToLower().EndsWith("webservice"))
                {
                    deWebServer.Dispose();
                    return null;
                }


                _identifierPropertyName = _identifierPropertyName.ToLower().Trim();
                _identifierPropertyValue = _identifierPropertyValue.ToLower().Trim();
                foreach (DirectoryEntry _entry in deWebServer.Children)
                {
                    _schemaClassName = _entry.SchemaClassName.ToLower();

                    //Exact Match
                    if (_schemaClassName.EndsWith("webserver"))
                    {
                        //Site Name should be port number of a web site
                        foreach (string propertyString in _entry.Properties.PropertyNames)
                        {
                            //See if the given property matches
                            //If yes, get value to check
                            if (propertyString.ToLower() == _identifierPropertyName)
                            {
                                foreach (object setting in _entry.Properties[propertyString])
                                {
                                    if (setting != null && setting.ToString().ToLower() == _identifierPropertyValue)
                                    {
                                        _id = 0;
                                        try
                                        {
                                            // A non-numeric site name leaves _id at 0, which the
                                            // test below treats as an automatic match.
                                            _id = Convert.ToInt64(_entry.Name);
                                        }
                                        catch
                                        {
                                        }

                                        //Found the WebSIte
                                        //NOW Check if its the one with the expected ID - OR - Parameter _expectednSiteID == 0
                                        if (_expectednSiteID == 0 || _id == 0)
                                        {
                                            siteToInstallInto = _entry;
                                            break;
                                        }
                                        //Check for equality
                                        else if (_id >=_expectednSiteID)
                                        {
                                            // The test is greater-or-equal, so a site numbered
                                            // above the expected one is accepted as well as an
                                            // exact match.
                                            siteToInstallInto = _entry;
                                            break;
                                        }
                                    }
                                }

                                if (siteToInstallInto != null)
                                    break;
                            }
                        }

                        if (siteToInstallInto != null)
                            break;
                    }
                }

                deWebServer.Dispose();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                deWebServer = null;
            }

            return siteToInstallInto;

        }

        /// <summary>
        /// Finds a virtual directory by name under one site, chosen by its ServerComment, or under
        /// every site when the comment is empty. Returns null if the server's web service path is
        /// missing, the site is not found, no directory matches, or anything throws.
        /// </summary>
        internal static DirectoryEntry FindVirtualDir(string _webServerName, string _parentSiteServerComment, string _identifierPropertyValue)
        {
            DirectoryEntry vDirToReturn = null;

            DirectoryEntry siteToInstallInto = null;
            DirectoryEntries siteChildren = null;

            try
            {
              
              //Check if Web Site Server Exists
                if (!DirectoryEntry.Exists("IIS://" + _webServerName + "/W3SVC"))
                    return null;


                // An empty comment starts the search at the service root, so the recursive search
                // descends into each site in turn; a null comment goes to FindWebSite, which
                // returns null for it.
                if (_parentSiteServerComment == "")
                {
                    siteToInstallInto = new DirectoryEntry("IIS://" + _webServerName + "/W3SVC");
                }
                else
                {
                    // Look through each website in the metabase and find the one with the expected server comment
                    siteToInstallInto = FindWebSite(_webServerName, "ServerComment", _parentSiteServerComment);
                }

                //Returned one or more sites
                if (siteToInstallInto == null)
                    return null;

                siteChildren = siteToInstallInto.Children;
                // Searches for the "webvirtualdir" class with an empty property name, which makes
                // FindDirectoryEntryChild match on the entry Name alone, case-insensitively.
                vDirToReturn = FindDirectoryEntryChild(ref siteChildren, "webvirtualdir", "", _identifierPropertyValue);

                // The returned directory is a separate entry object, so closing the site entry
                // here leaves it open.
                siteToInstallInto.Close();
            }

            catch (Exception)
            {
                //supress erros
            }
            finally
            {
                siteToInstallInto = null;
                siteChildren = null;
            }

            return vDirToReturn;
        }

        #region Standard DE operation
        //This checks the schema class names ONLY
        private static DirectoryEntry FindDirectoryEntryChild(ref DirectoryEntries _directoryEntries, string _schemaClassName, string _identifierPropertyName, string _identifierPropertyValue)
        {
            // Depth-first search through directory entries. An entry whose schema class ends with
            // the wanted class matches by Name when the property name is empty, otherwise by any
            // value of that property. Recursion enters only entries whose schema class ends with
            // "Server" or "VirtualDir", case-sensitively, and the first match found is returned;
            // an exception or a null collection gives null.
            DirectoryEntry _retVal = null;
            //Check again traversing entires

            try
            {
                if (_directoryEntries == null)
                    return null;

                // Everything is lowered and trimmed once, so matching ignores case and surrounding
                // spaces; a null argument throws, and the catch returns null.
                _identifierPropertyName = _identifierPropertyName.ToLower().Trim();
                _identifierPropertyValue = _identifierPropertyValue.ToLower().Trim();
                _schemaClassName = _schemaClassName.ToLower().Trim();
                foreach (DirectoryEntry _entry in _directoryEntries)
                {
                    //******* NOT EVERY DIRECTORY IS A SCHEMACLASS we are searching
                    ////*******  BUT - WE NEED TO RECURSE EVEN IF THAT IS NOT A SCHEMACLASS
                    //i.e. Recurse - If additional condition is there == that schema Clas is a Server or VDir
                    if (_entry.SchemaClassName.ToLower().EndsWith(_schemaClassName) || (_entry.Children != null))
                    {
                        if (_entry.SchemaClassName.ToLower().EndsWith(_schemaClassName))
                        {
                            //Check for null identifier name 
                            // If NULL -< Check with Entry.Name
                            if (_identifierPropertyName.Length == 0 && _entry.Name.ToLower() == _identifierPropertyValue)
                            {
                                // With an empty property name the entry Name alone decides: a
                                // value of "app" matches a directory named "App".
                                _retVal = _entry;
                                break;
                            }

                            //##################### Search for PROPERTY THEN VALUE WISE
                            //Check for property ---> for Value
                            foreach (string propertyString in _entry.Properties.PropertyNames)
                            {
                                //See if the given property matches
                                //If yes, get value to check
                                if (propertyString.ToLower() == _identifierPropertyName)
                                {
                                    // Reached even after the name test has run, so with a
                                    // non-empty property name an entry matches on its property
                                    // values only.
                                    foreach (object setting in _entry.Properties[propertyString])
                                    {
                                        if (setting != null && setting.ToString().ToLower() == _identifierPropertyValue)
                                        {
                                            _retVal = _entry;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (_retVal != null)
                                break;

                            //END Search for PROPERTY THEN VALUE WISE =====================================

                            //Recurse here
                            if(_entry.Children != null)
                            {
                                // Recursion is limited to server and virtual directory entries, so
                                // plain web directories and other containers are not entered, and
                                // a virtual directory nested below such a container is not found.
                                if (_entry.SchemaClassName.EndsWith("Server") || _entry.SchemaClassName.EndsWith("VirtualDir"))
                                {
                                    DirectoryEntries chilrens = _entry.Children;
                                    _retVal = FindDirectoryEntryChild(ref chilrens, _schemaClassName, _identifierPropertyName, _identifierPropertyValue);
                                }
                            }
                        }
                        else if (_entry.Children != null)
                        {
                            if (_entry.SchemaClassName.EndsWith("Server") || _entry.SchemaClassName.EndsWith("VirtualDir"))
                            {
                                DirectoryEntries chilrens = _entry.Children;
                                _retVal = FindDirectoryEntryChild(ref chilrens, _schemaClassName, _identifierPropertyName, _identifierPropertyValue);
                            }
                        }

                        // A non-null result, whether from a direct match or from recursion, stops
                        // the loop; a null recursive result lets the scan move on to the next
                        // sibling.
                        if (_retVal != null)
                            break;

                    }
                }


                return _retVal;


            }
            catch (Exception )
            {
                return null;
            }
        }
        #endregion
        #endregion
        #endregion Directory Entry Ops ======================



        #region OTHERS ======================================

        #region Control Event Handlers ============
        /// <summary>
        /// Shows a control's tooltip text in a message box; nothing is shown when the control has
        /// no tooltip or only whitespace, and errors such as a null ToolTip are swallowed.
        /// </summary>
        internal static void DisplayToolTipText(Control _control, ToolTip _toolTip, string _caption)
        {
            try
            {
                string _toolTipText = "";

                _toolTipText = NullObjToString(_toolTip.GetToolTip(_control));
                if (_toolTipText.Trim().Length > 0)
                {
                    MessageBox.Show(_toolTipText, _caption);
                }
            }
            catch (Exception)
            {
                //Supress errors - do not display any help info
            }
        }
        #endregion Control Event Handlers =========

        #region Environment Variables =============
        /// <summary>
        /// Looks up a variable by case-insensitive, trimmed name in machine scope, then process
        /// scope, then user scope, and returns the first hit's value. A machine-level value
        /// therefore wins over a process-level one with the same name, and a missing variable and
        /// an empty value both give "".
        /// </summary>
        internal static string GetEnvironmentVariable(string _envVarIdentifier)
        {
            System.Collections.IDictionary _dict = null;
            try
            {
                //converts all env var value to lower
                _envVarIdentifier = _envVarIdentifier.Trim().ToLower();

                _dict = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine);
                foreach (DictionaryEntry _entry in _dict)
                {
                    if (_entry.Key.ToString().Trim().ToLower() == _envVarIdentifier)
                    {
                        return NullObjToString(_entry.Value);
                    }
                }

                // Process scope is consulted only when the machine scope has no variable of that
                // name.
                _dict = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Process);
                foreach (DictionaryEntry _entry in _dict)
                {
                    if (_entry.Key.ToString().Trim().ToLower() == _envVarIdentifier)
                    {
                        return NullObjToString(_entry.Value);
                    }
                }

                // User scope comes last, so it is reached only when neither earlier scope has the
                // name.
                _dict = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.User);
                foreach (DictionaryEntry _entry in _dict)
                {
                    if (_entry.Key.ToString().Trim().ToLower() == _envVarIdentifier)
                    {
                        return NullObjToString(_entry.Value);
                    }
                }

                return "";
            }
            catch (Exception )
            {
                return "";
            }
            finally
            {
                _dict = null;
            }
        }
        #endregion Environment Variables ==========


        #region CONTROL STYLISTIC Methods =============
        //####### Uniformity of LABEL'S STYLE while using it as BUTTON
        internal static void ApplyStyle_OnMouseEnter_Highlight(ref LinkLabel _control)
        {
            // Together these four methods give a label a button look: a single border on hover, a
            // sunken 3D border while pressed, back to single on release, and no border on leave.
            // The ref parameter means callers pass a LinkLabel variable, not an expression.
            _control.BorderStyle = BorderStyle.FixedSingle;
        }

        internal static void ApplyStyle_OnMouseLeave_Highlight(ref LinkLabel _control)
        {
            _control.BorderStyle = BorderStyle.None;
        }

        internal static void ApplyStyle_OnMouseDown_Highlight(ref LinkLabel _control)
        {
            try
            {
                _control.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception )
            {
            }
        }

        internal static void ApplyStyle_OnMouseUp_Highlight(ref LinkLabel _control)
        {
            try
            {
                _control.BorderStyle = BorderStyle.FixedSingle;
            }
            catch (Exception )
            {
            }
        }
        #endregion CONTROL STYLISTIC Methods ==========
       
        //This method converts a string value to Byte Array
        //We use it STRICTLY for STRING VALUE s ONLY
        internal static Byte[] StringToByteArray(string str)
        {
            // UTF-8 bytes of the string; a null string throws because there is no catch, and
            // ByteArrayToString reverses the conversion.
            return System.Text.Encoding.UTF8.GetBytes(str);
        }

        //This method converts a Byte Array to String value /ONLY WORKS FOR STRING VALUE
        internal static String ByteArrayToString(byte[] _byteArray)
        {
            try
            {
                // Decodes as UTF-8, so bytes from StringToByteArray round-trip exactly; invalid
                // sequences become replacement characters, and a null array returns an empty
                // string through the catch.
                String _retVal = System.Text.Encoding.UTF8.GetString(_byteArray);
                return _retVal;
            }
            catch (Exception )
            {
                return String.Empty;
            }

        }


        #region AssemblyOps =====================
        //Gets the Guid of an Assembly - properly given the "System" assembly obj
        internal static String GetAssemblyGUID(System.Reflection.Assembly _targetAssembly)
        {
            String _retVal = "";
            object[] attributes;

            try
            {
                // Reads the assembly's own GuidAttribute, ignoring inherited attributes. The
                // attribute text is parsed as a Guid and written back in the standard lower-case
                // hyphenated form, so braces or upper case in the attribute do not change the
                // result; no attribute, or an unparsable value, gives an empty string.
                attributes = _targetAssembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    _retVal = new Guid(((System.Runtime.InteropServices.GuidAttribute)attributes[0]).Value).ToString();
                }
                else
                    _retVal = String.Empty;

                return _retVal;
            }
            catch (Exception )
            {
                return String.Empty;
            }
        }
        #endregion AssemblyOps ==================



        //********************** HASH TO USE FOR ASEMBLY BINDING CONTAINING STRONG NAME
        internal static String GetHashMd5(string _inputData)
        {
            try
            {
                MD5 md5Hasher = new MD5CryptoServiceProvider();
                // Hashes the UTF-8 bytes of the text and renders each of the 16 digest bytes as
                // two lower-case hex digits, giving a 32-character string; a null input throws
                // inside the try, and the method returns an empty string.
                byte[] data = md5Hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes(_inputData));

                // Create a new Stringbuilder to collect the bytes
                // and create a string.
                StringBuilder sBuilder = new StringBuilder();

                // Loop through each byte of the hashed data 
                // and format each one as a hexadecimal string.
                for (int i = 0; i < data.Length; i++)
                    sBuilder.Append(data[i].ToString("x2"));

                return sBuilder.ToString();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }


        /// <summary>
        /// Recomputes the hash of _sourceInput and compares it with the stored hash using ordinal,
        /// case-insensitive comparison, so a hash stored in upper-case hex matches too.
        /// </summary>
        [Description("Verify Hash for a given input data and hash")]
        internal static bool VrifyHashMd5(string _sourceInput, string _sourceHash)
        {
            try
            {
                string _currentHash = "";
                _currentHash = GetHashMd5(_sourceInput);

                // Create a StringComparer an comare the hashes.
                StringComparer _comparer = StringComparer.OrdinalIgnoreCase;
                if (0 == _comparer.Compare(_currentHash, _sourceHash))
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion OTHERS ===================================


      
    }
}
