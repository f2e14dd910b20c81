/*
 * Sends trace output to a text file and, when an event source name is given, to a Windows event
 * log too. Every string or object written becomes an Exception and goes to WriteToFile, which
 * writes any event log entry first and then appends to the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Framework.Utility
{
    public class LogTracer : TraceListener
    {
        private LogTracer()
        {
        }

        private string FileName { get; set; }

        public LogTracer(string filename)
            : this()
        {
            FileName = filename;
        }


        private EventLog log;
        /// <summary>
        /// Creates the event source if missing and caps the log at 1024 * 50 = 51200 kilobytes;
        /// without this constructor log stays null and only the file is written.
        /// </summary>
        public LogTracer(string filename, string eventSourceName)
            : this(filename)
        {
            if (!EventLog.SourceExists(eventSourceName))
            {
                EventLog.CreateEventSource(eventSourceName, "melroZoServiceLog");
            }
            log = new EventLog()
            {
                Source = eventSourceName,
                MaximumKilobytes = 1024 * 50
            };
            log.WriteEntry("日志建立成功!");
        }

        public override void Write(string message)
        {
            // new Exception is an object, so this resolves to Write(object); the exception was
            // never thrown, so its StackTrace is null.
            Write(new Exception(message));
        }

        public override void Write(object o)
        {
            var ex = o as Exception;
            if (ex == null)
            {
                Write(o.ToString());
                return;
            }
            WriteToFile(ex);
        }

        public override void WriteLine(string message)
        {
            WriteLine(new Exception(message));
        }

        public override void WriteLine(object o)
        {
            var ex = o as Exception;
            if (ex == null)
            {
                WriteLine(o.ToString());
                return;
            }
            WriteToFile(ex);
        }

        private void WriteToFile(Exception ex)
        {
            try
            {
                if (log != null)
                {
                    log.WriteEntry(string.Format("{0}{1}", ex.Message, ex.StackTrace));
                }
                WriteFile(ex);
            }
            catch (Exception e)
            {
                // If the event log or file write throws, the caught exception is written to the
                // file instead.
                WriteFile(e);
            }
        }

        private void WriteFile(Exception ex)
        {
            // The file is opened per message; Append creates it when missing.
            using (Stream s = new FileStream(FileName, FileMode.Append, FileAccess.Write,
                                             FileShare.ReadWrite))
            {
                // An unthrown exception yields "timestamp - message", then an empty stack trace
                // line.
                var message = string.Format("{0} - {1}\r\n{2}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                            ex.Message, ex.StackTrace);
                var bytes = Encoding.Default.GetBytes(message);
                s.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
