/*
 * Copies two executables one directory up, overwriting them, then launches a separate process
 * given a SQL script path, printing any failure and pausing for input.
 */
using System;

namespace UpdateAfterRun {
    class Program {
        static void Main(string[] args) {
            try {
                // Paths resolve against the current working directory; true overwrites existing
                // files.
                System.IO.File.Copy(@"AppStart.exe", @"..\AppStart.exe", true);
                System.IO.File.Copy(@"AppUpdate.exe", @"..\AppUpdate.exe", true);
            } catch (Exception ex) {
                System.Console.WriteLine(ex);
                System.Console.WriteLine("\r\n按任意键继续...");
                System.Console.ReadLine();
            }

            // Runs even if the copies failed.
            try {
                System.Diagnostics.Process process;
                process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "updater\\UPDateSQL.exe";
                process.StartInfo.Arguments = "updater\\Update.sql"; //执行SQL语句：在单独的程序里面执行，防止锁定文件
                // Main ends without waiting for the process to exit.
                process.Start();
            } catch (Exception ex) {

                System.Console.WriteLine(ex);
                System.Console.WriteLine("\r\n按任意键继续...");
                System.Console.ReadLine();
            }
        }
    }
}
