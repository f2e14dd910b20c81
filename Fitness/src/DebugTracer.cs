/*
 * Appends every trace message or exception to a file as a timestamped entry, wrapping strings and
 * other objects in a new Exception so that all Write and WriteLine overloads reach one file writer
 * and produce identical entries.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;

namespace Fitness
{
    public class DebugTracer : TraceListener
    {
        private DebugTracer() { }

        private string FileName { get; set; }

        public DebugTracer(string filename)
            : this()
        {
            this.FileName = filename;
        }

        public override void Write(string message)
        {
            // The wrapped exception is never thrown, so its StackTrace is null and the entry holds
            // only the timestamp and the message.
            this.Write(new Exception(message));
        }

        public override void Write(object o)
        {
            Exception ex = o as Exception;

            if (ex == null)
            {
                // Non-exception objects go through the string overload and return here wrapped,
                // and a null object throws on ToString.
                this.Write(o.ToString());
                return;
            }
            this.WriteToFile(ex);
        }
        public override void WriteLine(string message)
        {
            this.WriteLine(new Exception(message));
        }

        public override void WriteLine(object o)
        {
            Exception ex = o as Exception;

            if (ex == null)
            {
                this.WriteLine(o.ToString());
                return;
            }
            this.WriteToFile(ex);
        }

        private void WriteToFile(Exception ex)
        {
            // The file is opened, appended to and closed for each entry, and created if it is
            // absent. ReadWrite sharing lets other handles keep the file open meanwhile.
            using (Stream writeStream = new FileStream(FileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                string errText = string.Format("{0} - {1}\r\n{2}\r\n\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ex.Message, ex.StackTrace);
                byte[] b = Encoding.Default.GetBytes(errText);
                writeStream.Write(b, 0, b.Length);
            }
        }
    }
}
