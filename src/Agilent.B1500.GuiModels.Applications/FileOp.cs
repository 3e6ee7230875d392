/*
 * Gathers small file helpers for the GUI. They are an event argument type carrying one or more
 * paths and a cancel flag, helpers that make a file dialog reopen in the folder of the last chosen
 * file, and static hints for default folders and a default XSLT file. These pieces share no state.
 * The hint paths are fixed when each class is first used, while each Available property checks the
 * disk on every read.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
    public class FileOp
    {
        public delegate void EventHandler(object sender, FileOp.EventArgs args);

        public class EventArgs : System.EventArgs
        {
            private StringCollection paths;  // [0] = main.
            private CancelEventArgs args;

            public EventArgs(string path) : this(new string[] { path }, null) { }
            public EventArgs(string path, CancelEventArgs args) : this(new string[] { path }, args) { }
            /// <summary>
            /// Every path is trimmed and a null entry becomes an empty string, so Paths never holds
            /// null, and a null array gives an empty list. When no CancelEventArgs is passed a new
            /// one is made; when one is passed, setting Cancel here also sets it on the caller's
            /// object.
            /// </summary>
            public EventArgs(string[] paths, CancelEventArgs args)
            {
                this.paths = new StringCollection();
                if (paths != null) for (int i = 0; i < paths.Length; i++) this.paths.Add(paths[i] == null ? string.Empty : paths[i].Trim());

                this.args = args == null ? new CancelEventArgs() : args;
            }

            public string Path
            {
                // An empty list reads as an empty string. The setter drops any extra paths and
                // leaves only the trimmed main path.
                get { return paths.Count == 0 ? string.Empty : paths[0]; }
                set { paths.Clear(); paths.Add(value == null ? string.Empty : value.Trim()); }
            }

            public StringCollection Paths
            {
                get { return paths; }
            }

            public bool Cancel
            {
                get { return args.Cancel; }
                set { args.Cancel = value; }
            }
        }

        /// <summary>
        /// Makes the dialog's next use start in the folder of the chosen file. It returns false and
        /// changes nothing when no file name is set. Example: a FileName of "C:\data\run1.csv" sets
        /// InitialDirectory to "C:\data".
        /// </summary>
        public static bool PreserveCurrentDirectory(SaveFileDialog dialog)
        {
            string path = dialog.FileName;

            if (string.IsNullOrEmpty(path)) return false;

            dialog.InitialDirectory = Path.GetDirectoryName(path);

            return true;
        }

        public static bool PreserveCurrentDirectory(OpenFileDialog dialog)
        {
            string path;
            // With multiple selection the first chosen file decides the folder, and an empty
            // selection returns false.
            if (dialog.Multiselect) path = dialog.FileNames.Length > 0 ? dialog.FileNames[0] : null;
            else path = dialog.FileName;

            if (string.IsNullOrEmpty(path)) return false;

            // FileName is cleared here, unlike in the SaveFileDialog overload, which keeps it.
            dialog.FileName = string.Empty;
            dialog.InitialDirectory = Path.GetDirectoryName(path);

            return true;
        }


        // Utility functions for path name hints

        public class Hints
        {
            public class UserDataDirectory
            {
                public static bool Available
                {
                    // Prefers the fixed folder on drive D and falls back to the user's personal
                    // documents folder. Both folders are checked on each read.
                    get { return B1500A.Available || Personal.Available; }
                }

                public static string FullPath
                {
                    get { return B1500A.Available ? B1500A.FullPath : Personal.FullPath; }
                }

                private class B1500A
                {
                    public static readonly string Volume = "D";
                    /// <summary>
                    /// On Windows, Root becomes "D:\", and FullPath appends three nested folder
                    /// names to it.
                    /// </summary>
                    public static readonly string Root = Volume + Path.VolumeSeparatorChar + Path.DirectorySeparatorChar;
                    public static readonly string FullPath = Path.Combine(Root, Path.Combine("Agilent", Path.Combine("EasyEXPERT", "User")));

                    public static bool Available
                    {
                        get { return Directory.Exists(FullPath); }
                    }
                }

                private class Personal
                {
                    public static readonly string FullPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    public static bool Available
                    {
                        get { return Directory.Exists(FullPath); }
                    }
                }
            }

            private class InstallationDirectory
            {
                /// <summary>
                /// Built under the system's Program Files folder.
                /// </summary>
                public static readonly string FullPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Path.Combine("Agilent", Path.Combine("B1500", "EasyEXPERT")));
            }

            public class Xslt
            {
                public class Directory
                {
                    public static readonly string FullPath = Path.Combine(InstallationDirectory.FullPath, Path.Combine("Utilities", "XSLT"));
                    public static bool Available
                    {
                        get { return System.IO.Directory.Exists(FullPath); }
                    }
                }

                public class Default
                {
                    /// <summary>
                    /// Names one style sheet file inside the XSLT folder. Available reports whether
                    /// that file exists.
                    /// </summary>
                    public static readonly string FullPath = Path.Combine(Xslt.Directory.FullPath, "meas_meta-csv.xsl");
                    public static bool Available
                    {
                        get { return File.Exists(FullPath); }
                    }
                }
            }
        }




    }
}
