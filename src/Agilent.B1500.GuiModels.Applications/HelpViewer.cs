/*
 * Opens the main help file, either through Windows Forms help tied to a parent form or by starting
 * hh.exe from the Windows folder. SetParentForm must run before ShowMainHelp, because it creates
 * the provider that supplies the help file path.
 */
using System;

using WinFormSys = System.Windows.Forms;
using IOSys = System.IO;

namespace Agilent.B1500.GuiModels.Applications
{
    public class HelpViewer
    {
        /// <summary>
        /// If SYSTEMROOT is not set the root is empty, so the command becomes a bare "hh.exe".
        /// </summary>
        private static readonly string rootPath = Environment.GetEnvironmentVariable("SYSTEMROOT") ?? string.Empty;
        private static readonly string commandPathName = IOSys.Path.Combine(rootPath, "hh.exe");

        private static WinFormSys.Form parentForm;
        private static OnlineHelpProvider provider;

        public static void SetParentForm(WinFormSys.Form form)
        {
            parentForm = form;
            provider = new OnlineHelpProvider();
        }

        public static void ShowMainHelp()
        {
            string path = provider.HelpFilePath;

            if (IOSys.File.Exists(path))
            {
                ShowMainHelp(path);
                return;
            }

            // A missing help file is reported to the caller as FileNotFoundException instead of
            // being opened.
            throw new IOSys.FileNotFoundException();
        }

        private static void ShowMainHelp(string path)
        {
            if (parentForm != null)
            {
                WinFormSys.Help.ShowHelp(parentForm, path);
            }
            else
            {
                // Without a parent form, the help viewer runs as a separate process with the file
                // path as its argument.
                System.Diagnostics.Process.Start(commandPathName, path);
            }
        }
    }
}
