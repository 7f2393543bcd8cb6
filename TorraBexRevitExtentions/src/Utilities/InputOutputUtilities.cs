using System.IO;

namespace TorraBex.Revit.Extentions.Utilities
{
    public static class InputOutputUtilities
    {
        /// <summary>The longest path that Windows file functions accept (MAX_PATH, less the closing null).</summary>
        private const int MaxPathLength = 259;

        public static bool CheckFilePathLength(string path)
        {
            return !string.IsNullOrEmpty(path) && path.Length <= MaxPathLength;
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>Copies the files of a folder that match the filter, and with recursive its sub-folders; a missing source copies nothing.</summary>
        public static void CopyDirectoryAndSubDirectories(string sourcePath, string destinationPath, bool recursive, string fileFilter)
        {
            if (!Directory.Exists(sourcePath))
            {
                return;
            }

            Directory.CreateDirectory(destinationPath);
            foreach (string file in Directory.GetFiles(sourcePath, fileFilter))
            {
                File.Copy(file, Path.Combine(destinationPath, Path.GetFileName(file)), true);
            }

            if (recursive)
            {
                foreach (string directory in Directory.GetDirectories(sourcePath))
                {
                    CopyDirectoryAndSubDirectories(directory, Path.Combine(destinationPath, Path.GetFileName(directory)), true, fileFilter);
                }
            }
        }
    }
}
