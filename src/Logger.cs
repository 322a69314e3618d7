/*
 * Appends each message as one line, "[level] message", to a log file beside the exe, through a
 * single shared instance. The lock keeps writes from threads in this process from overlapping.
 */
using System;
using System.IO;

namespace AtherisCustomerFWU
{
    /// <summary>
    /// Appends lines to AtherisCustomerFWU.log beside the exe.
    /// </summary>
    public class Logger
    {
        private static Logger instance = new Logger();
        private string path = AppDomain.CurrentDomain.BaseDirectory + "AtherisCustomerFWU.log";

        public static Logger getInstance()
        {
            return instance;
        }

        public void writeLog(string msg, int level)
        {
            lock (this)
            {
                File.AppendAllText(path, "[" + level + "] " + msg + Environment.NewLine);
            }
        }
    }
}
