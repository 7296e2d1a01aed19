/*
 * Records the folder holding the running assembly, then runs the main form and keeps it reachable
 * through MainForm. GetSubDir builds paths under that folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using BallisticCalculator;
using System.Reflection;

namespace BallisticCalculator
{
    static class Program
    {
        private static string mAppPath;
        private static AppForm mAppForm;

        internal static string GetSubDir(string name)
        {
            // Depends on Main having set mAppPath; before that the path is null and Path.Combine
            // throws.
            return Path.Combine(mAppPath, name);
        }

        internal static AppForm MainForm
        {
            get { return mAppForm; }
        }
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Assembly exe = Assembly.GetExecutingAssembly();
            FileInfo exeInfo = new FileInfo(exe.Location);
            // Uses the assembly's folder, not the working directory, so subfolders resolve the
            // same way however the program is started.
            mAppPath = exeInfo.DirectoryName;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Assigns mAppForm before the message loop starts, so MainForm is set while the form
            // is running.
            Application.Run(mAppForm = new AppForm());
        }
    }
}
