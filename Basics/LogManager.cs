using System.IO;

namespace Basics 
{
    /// <summary>
    /// Relative "log.txt" resolves against the current working directory.
    /// </summary>
    public static class LogManager
    {
        static private string _logFilePath;
        static private bool _deletePreviousSession;

        /// <summary>
        /// Returns and sets the file location where the new logs are written into
        /// </summary>
        static public string LogFilePath
        {
            get { return _logFilePath; }
            private set { _logFilePath = value; }
        }

        /// <summary>
        /// Returns True if the file containg the logs of the last session should be deleted before appending a new session logs
        /// </summary>
        static public bool DeletePreviousSession
        {
            get { return _deletePreviousSession; }
            private set
            {
                if (_deletePreviousSession != value)
                {
                    _deletePreviousSession = value;
                }
            }
        }

        /// <summary>
        /// Initializes the log manager with the file path and deletion flag
        /// </summary>
        static LogManager()
        {
            // The previous session's file is deleted once, on first use of LogManager, so only the
            // current session's lines remain.
            _logFilePath = "log.txt";
            _deletePreviousSession = true;
            if (DeletePreviousSession)
            {
                if (File.Exists(LogFilePath))
                {
                    File.Delete(LogFilePath);
                }
            }
            
        }

        /// <summary>
        /// Zapisuje log u log.txt datoteku.
        /// </summary>
        /// <param name="log"></param>
        static public void WriteLog(string log)
        {
            // Opens, appends and closes on every call; writes from several threads at once can
            // collide on the file.
            TextWriter tw = new StreamWriter(LogFilePath, true);
            tw.WriteLine(log);
            tw.Close();
        }

        /// <summary>
        /// Appends to the given file, independent of LogFilePath and of the session deletion.
        /// </summary>
        static public void WriteLog(string log, string logFilePath)
        {
            TextWriter tw = new StreamWriter(logFilePath, true);
            tw.WriteLine(log);
            tw.Close();
        }

    }
}
