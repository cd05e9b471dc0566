/*
 * Exposes a static, read-only error-log path. A private helper checks whether a given file exists
 * and, if so, splits its path into the directory, the name without extension and the extension.
 */
using System.IO;

namespace TELLARA {
#region Run-Time Logs

    public class RunTimeLogs {

    #region Data members

        private static string errorFile;
        public static string ErrorFile {
            get {
                return RunTimeLogs.errorFile;
            }
        }

    #endregion

    #region Initialization methods

        private static void createErrorLog(string f) {
            FileInfo fi;
            DirectoryInfo di;
            string fullFileName;
            string dir;
            string fileName;
            string pExtension;
            fullFileName = f;
            if (File.Exists(fullFileName)) {
                fi = new FileInfo(fullFileName);
                fileName = fi.Name;
                pExtension = fi.Extension;
                // Strips the extension by its length, so "run.log" with extension ".log" becomes
                // "run".
                fileName = fileName.Remove(fileName.Length - pExtension.Length, pExtension.Length);
                di = fi.Directory;
                dir = di.FullName;
            }
        }

    #endregion

    }

#endregion

}
