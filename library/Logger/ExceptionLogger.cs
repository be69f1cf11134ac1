using System;
using System.IO;

namespace Logger
{
    /// <summary>
    /// Writes one line per entry (time, class, method, message) to the log file of its name in the temp folder.
    /// </summary>
    public class ExceptionLogger
    {
        /// <summary>
        /// Static, so all instances share one lock and lines written from several threads in this
        /// process never interleave.
        /// </summary>
        private static readonly object m_lock = new object();
        private string m_strLogFilePath;

        public ExceptionLogger(string p_strName)
        {
            // A null or empty name falls back to one fixed default file.
            m_strLogFilePath = Path.Combine(Path.GetTempPath(), (string.IsNullOrEmpty(p_strName) ? "MailExaminer" : p_strName) + ".log");
        }

        public void LogError(string p_strClassName, string p_strMethodName, Exception p_objException)
        {
            LogError(p_strClassName, p_strMethodName, Convert.ToString(p_objException));
        }

        public void LogError(string p_strClassName, string p_strMethodName, string p_strMessage)
        {
            WriteLine(p_strClassName + "\t" + p_strMethodName + "\t" + p_strMessage);
        }

        public void LogInformation(string p_strMessage)
        {
            WriteLine("\t\t" + p_strMessage);
        }

        private void WriteLine(string p_strEntry)
        {
            try
            {
                lock (m_lock)
                {
                    // Carriage returns are dropped and line feeds become spaces, keeping one entry
                    // per line: "a\r\nb" is written "a b".
                    File.AppendAllText(m_strLogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + p_strEntry.Replace("\r", "").Replace("\n", " ") + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // a log that cannot be written must not stop the caller
            }
        }
    }
}
