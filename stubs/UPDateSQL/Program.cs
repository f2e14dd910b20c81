// Stand-in for UPDateSQL.exe, the product's program that UpdateAfterRun starts from an update
// folder as "updater\UPDateSQL.exe updater\Update.sql"; its own source is not here.
// It runs the SQL file on the program's database, Fitness.db in the folder above the working
// directory (the folder into which UpdateAfterRun copies AppStart.exe and AppUpdate.exe), through
// SQLite's own library, and prints SQLite's message and exits with 1 when a statement fails.
// Mono takes the backslash in the argument for an escape ("updaterUpdate.sql"); a name that is
// not found is taken to be the SQL file found under the working directory (updater\Update.sql).
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace UPDateSQL
{
    class Program
    {
        [DllImport("libsqlite3.so.0")]
        static extern int sqlite3_open_v2(byte[] filename, out IntPtr db, int flags, IntPtr vfs);
        [DllImport("libsqlite3.so.0")]
        static extern int sqlite3_busy_timeout(IntPtr db, int milliseconds);
        [DllImport("libsqlite3.so.0")]
        static extern int sqlite3_exec(IntPtr db, byte[] sql, IntPtr callback, IntPtr argument, IntPtr error);
        [DllImport("libsqlite3.so.0")]
        static extern IntPtr sqlite3_errmsg(IntPtr db);
        [DllImport("libsqlite3.so.0")]
        static extern int sqlite3_close(IntPtr db);

        const int OpenReadWrite = 2;

        static int Main(string[] args)
        {
            string file = args[0].Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(file))
            {
                file = Directory.GetFiles(".", "*.sql", SearchOption.AllDirectories)[0];
            }
            string sql = File.ReadAllText(file);
            IntPtr db;
            int result = sqlite3_open_v2(Text(Path.Combine("..", "Fitness.db")), out db, OpenReadWrite, IntPtr.Zero);
            if (result == 0)
            {
                // waits while another reader or writer holds the database
                sqlite3_busy_timeout(db, 10000);
                result = sqlite3_exec(db, Text(sql), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            }
            if (result != 0)
            {
                Console.WriteLine(Marshal.PtrToStringAnsi(sqlite3_errmsg(db)));
            }
            sqlite3_close(db);
            return result == 0 ? 0 : 1;
        }

        static byte[] Text(string value)
        {
            return Encoding.UTF8.GetBytes(value + "\0");
        }
    }
}
