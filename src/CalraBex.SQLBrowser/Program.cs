/*
 * Starts the application and passes file paths from the command line either to a running instance
 * or to a new main window. If paths were given and another process with the same name exists, they
 * are sent through the Notifiy client and this process exits. Otherwise it subscribes to the
 * server's FileAdd event, copies settings from an older config folder on first run, and opens
 * FormMain with the paths. Paths that arrive later through FileAdd are marshalled onto the main
 * form's thread and opened in the active database child window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Notifiy;
using Microsoft.VisualBasic;

namespace CalraBex.SQLBrowser
{
	static class Program
	{
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string[] fileNames = GetFileNamesFromCommandLineArguments(args);
            if (fileNames.Length > 0)
            {
                // This stays 0 when only this process is found, so the hand-over below is skipped
                // and a new window opens.
                int sameNameCount = 0;
                string processName = Process.GetCurrentProcess().ProcessName;
                Process[] processes = Process.GetProcessesByName(processName);
                if (processes.Length > 1)
                {
                    for (int i = 0; i < processes.Length; i++)
                    {
                        if (processes[i].ProcessName == processName) { sameNameCount++; }
                    }
                }

                if (sameNameCount > 1)
                {
                    try
                    {
                        Notifiy.Notifiy notifiy = Client.Connect();
                        notifiy.FileNames = fileNames;
                        notifiy.PerformFileAdd();
                        return;
                    }
                    catch { }
                    // When the hand-over throws, the files are opened in a new window instead.
                }
            }

            try
            {
                // If subscribing throws, the window still opens, but FileAdd is never called, so
                // later instances cannot pass files to it.
                Server.FileAdd += FileAdd;
            }
            catch { }

            Shifts();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(fileNames));
        }

        delegate void FileAddDelegate(object sender, EventArgs e);

        private static void FileAdd(object sender, EventArgs e)
        {
            try
            {
                FormMain form = Base.AppBase.FormMain;
                // The event may be raised off the UI thread; Invoke re-enters this same method on
                // the form's thread, and the return stops the body from running twice.
                if (form.InvokeRequired)
                {
                    FileAddDelegate fileAddDelegate = new FileAddDelegate(FileAdd);
                    form.Invoke(fileAddDelegate, new object[] { sender, e });
                    return;
                }

                // When no FormDataBase is the active child, the incoming files are dropped without
                // notice.
                if (form.ActiveMdiChild is FormDataBase == false) { return; }
                // Restores the state saved before minimizing, so the window comes back to its
                // earlier size before it is activated.
                form.WindowState = form.PreviousWindowState;
                form.Activate();
               FormDataBase dataBase = (FormDataBase)form.ActiveMdiChild;
               // The paths are read from the server at this point rather than taken from the event
               // arguments.
               dataBase.OpenFiles(Server.FileNames);
            }
            catch { }
        }

        // @2015.05.12 CalraBex新ドメイン対応
        private static void Shifts()
        {
            try
            {
                // Copying only happens when the current config folder does not exist yet, so later
                // runs never overwrite it.
                string toPath = Base.AppBase.GetUserConfigPath();
                if (Directory.Exists(toPath)) { return; }

                // When the path lacks the searched segment, fromPath equals toPath, which was just
                // found missing, so the method returns.
                string fromPath = toPath.Replace("\\CalraBex\\SQLBrowser", "\\Sample_Vendor\\SQLBrowser");
                if (Directory.Exists(fromPath) == false) { return; }
                Directory.CreateDirectory(toPath);

                // Each file is copied in its own try, so a missing or failing file does not stop
                // the others.
                try
                {
                    File.Copy(fromPath + Base.AppBase.UserConfigFileName, toPath + Base.AppBase.UserConfigFileName, true);
                    string text = File.ReadAllText(toPath + Base.AppBase.UserConfigFileName, Encoding.UTF8);
                    // Rewrites type-name prefixes in the copied settings to the current namespace.
                    text = text.Replace("SQLBrowser.", "CalraBex.SQLBrowser.");
                    File.WriteAllText(toPath + Base.AppBase.UserConfigFileName, text, Encoding.UTF8);
                }
                catch { }

                try { File.Copy(fromPath + Base.AppBase.ConnectionConfigFileName, toPath + Base.AppBase.ConnectionConfigFileName, true); }
                catch { }

                try
                {
                    File.Copy(fromPath + Base.AppBase.DockPanelConfigFileName, toPath + Base.AppBase.DockPanelConfigFileName, true);
                    // This file is read and written as UTF-16, unlike the UTF-8 user config above.
                    string text = File.ReadAllText(toPath + Base.AppBase.DockPanelConfigFileName, Encoding.GetEncoding("UTF-16"));
                    text = text.Replace("SQLBrowser.", "CalraBex.SQLBrowser.");
                    File.WriteAllText(toPath + Base.AppBase.DockPanelConfigFileName, text, Encoding.GetEncoding("UTF-16"));
                }
                catch { }
            }
            catch { }
        }

        private static string[] GetFileNamesFromCommandLineArguments(string[] args)
        {
            List<string> result = new List<string>();
            try
            {
                // The raw command line keeps quoted paths with spaces intact. For "app.exe" "a
                // b.sql", the steps below cut the quoted exe path, leaving "a b.sql" with its
                // quotes.
                string commandLine = Environment.CommandLine;
                if (commandLine.StartsWith("\""))
                {
                    commandLine = commandLine.Substring(1);
                    commandLine = commandLine.Substring(commandLine.IndexOf('"') + 1);
                    commandLine = commandLine.TrimStart();
                    // Handles a single unquoted path that contains spaces.
                    if (File.Exists(commandLine))
                    {
                        result.Add(commandLine);
                    }
                    else
                    {
                        // Splits on quote-space-quote; the outer quotes are trimmed from each
                        // piece, and only paths that exist are kept.
                        string[] tokens = Strings.Split(commandLine, "\" \"", -1, CompareMethod.Text);
                        foreach (string token in tokens)
                        {
                            string file = token.TrimStart('\"');
                            file = file.TrimEnd('\"');
                            if (File.Exists(file)) { result.Add(file); }
                        }
                    }
                }
            }
            catch { }

            // Falls back to the parsed args when the exe path was not quoted or no existing file
            // was found.
            if (result.Count <= 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (File.Exists(args[i]))
                    {
                        result.Add(args[i]);
                    }
                }
            }

            return result.ToArray();
        }
	}
}
