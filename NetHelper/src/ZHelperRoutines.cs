using System;
using System.IO;

namespace NetHelper
{
    public static class ZHelperRoutines
    {
       
        public static void WriteToEventLog(string _logMessage)
        {
            try
            {
                // SourceExists and CreateEventSource can need administrative rights; any failure
                // here silently drops the message.
                if(!System.Diagnostics.EventLog.SourceExists("InstallAce"))
                {
                    System.Diagnostics.EventLog.CreateEventSource("InstallAce", "Application");
                }              

                System.Diagnostics.EventLog.WriteEntry("InstallAce", _logMessage);                
            }
            catch(Exception e)
            {
            }
        }      

        /// <summary>
        /// Log Socket exceptions
        /// </summary>
        /// <param name="e"></param>
        public static void LogSocketException(System.Net.Sockets.SocketException e)
        {
            try
            {
                WriteToLogFile(ZHelperRoutines.ErrorLogFileName, ZHelperRoutines.LogFilesDir, "[" + e.SocketErrorCode + "]" + e.Message + Environment.NewLine + "Stack Trace:" + Environment.NewLine + e.StackTrace);
            }
            catch(Exception err)
            {
                // do nothing
            }
        }
        
        public static void LogException(System.Exception e)
        {
            try
            {
                WriteToLogFile(ZHelperRoutines.ErrorLogFileName, ZHelperRoutines.LogFilesDir, e.Message + Environment.NewLine + "Stack Trace:" + Environment.NewLine + e.StackTrace);
            }
            catch(Exception err)
            {
                // do nothing
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one has no try block of its own and relies on
        /// WriteToLogFile swallowing its errors.
        /// </summary>
        public static void LogSocketException(string logMsg)
        {
            WriteToLogFile(ZHelperRoutines.ErrorLogFileName, ZHelperRoutines.LogFilesDir, logMsg);
        }

        /// <summary>
        /// Appends a timestamped entry to the trace log file
        /// </summary>        
        public static void LogTrace(string _traceEntry)
        {
            FileStream sw = null;
            string strData = "";
            string filePath = "";

            // Unlike WriteToLogFile, this reads LogFilesDir outside the try, so a null LogFilesDir
            // throws to the caller.
            filePath = (ZHelperRoutines.LogFilesDir.EndsWith("\\")) ? ZHelperRoutines.LogFilesDir : ZHelperRoutines.LogFilesDir + "\\";
            filePath += ZHelperRoutines.TraceLogFileName;
            
            
            try
            {
                sw = new System.IO.FileStream(filePath, FileMode.Append, FileAccess.Write);

                if(sw.CanWrite)
                {                   
                    // Trace entries sit on one line after ">>", while error entries put the
                    // message on the line after the timestamp.
                    strData = System.Environment.NewLine + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + ">>" + _traceEntry;
                    byte[] bsLogData = System.Text.Encoding.ASCII.GetBytes(strData);
                    
                    sw.Write(bsLogData, 0, bsLogData.Length);                    
                }

                // If Write throws, Close is skipped and the stream is left for the finalizer,
                // since finally only drops the reference.
                sw.Close();
            }
            catch(Exception e)
            {
            }
            finally
            {
                sw = null;
            }
        }

        private static void WriteToLogFile(string _filePath, string _logMessage)
        {
            FileStream sw = null;
            string strData = "";            

            try
            {
                sw = new System.IO.FileStream(_filePath, FileMode.Append, FileAccess.Write);

                if(sw.CanWrite)
                {                   
                    // The "*%#__1029_plm*" marker is stripped from every message before it is
                    // written. ASCII encoding turns any non-ASCII character into '?'.
                    strData = System.Environment.NewLine + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + System.Environment.NewLine + _logMessage.Replace(SocketHelper.COMMAND_PREFIX, "");
                    byte[] bsLogData = System.Text.Encoding.ASCII.GetBytes(strData);
                    
                    sw.Write(bsLogData, 0, bsLogData.Length);                    
                }

                sw.Close();
            }
            catch(Exception e)
            {
            }
            finally
            {
                sw = null;
            }
        }

        private static void WriteToLogFile(string _fileName, string _logFileDir, string _logMessage)
        {
            // An empty _logFileDir falls back to LogFilesDir. A null one throws on Length inside
            // the try, so nothing is written.
            FileStream sw = null;
            string strData = "";
            string logDir = ZHelperRoutines.LogFilesDir;
            string logFilePath = "";

            try
            {              
                if (_logFileDir.Length > 0)
                {
                    logDir = _logFileDir;
                }

                // A backslash is appended only when missing, so "C:\" and "C:" both yield "C:\"
                // before the file name.
                if(!logDir.EndsWith("\\"))
                {
                    logDir += "\\";
                }

                logFilePath = logDir + _fileName;

                // FileMode.Append creates the file if needed but not the folder, so a missing
                // folder makes the write fail silently.
                sw = new System.IO.FileStream(logFilePath, FileMode.Append, FileAccess.Write);

                if(sw.CanWrite)
                {
                    strData = System.Environment.NewLine + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + System.Environment.NewLine + _logMessage.Replace(SocketHelper.COMMAND_PREFIX, "");
                    byte[] bsLogData = System.Text.Encoding.ASCII.GetBytes(strData);
                    
                    sw.Write(bsLogData, 0, bsLogData.Length);                    
                }

                sw.Close();
            }
            catch(Exception e)
            {
            }
            finally
            {
                sw = null;
            }
        }        
       
        /// <summary>
        /// Changing this after startup moves later files but not their already fixed names.
        /// </summary>
        public static string LogFilesDir = "C:\\";       
        /// <summary>
        /// These names are built once, when the class is first touched, so a long-running process
        /// keeps writing to the file named for that first day. Day and month are not zero-padded,
        /// so 1/11/2024 and 11/1/2024 both give "1112024".
        /// </summary>
        public static string ErrorLogFileName = ZHelperRoutines.GetDateTimeForBuildingNameFile() + "NetHelper Error.log";
        public static string TraceLogFileName = ZHelperRoutines.GetDateTimeForBuildingNameFile() + " NetHelper.log";        
      
        private static string GetDateTimeForBuildingNameFile()
        {                        
            string strDateTime = "";

            try
            {
                strDateTime = "";

                strDateTime = DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString();

                return strDateTime;
            }
            catch(Exception e)
            {
                return "";
            }
        }      
    }  
}
