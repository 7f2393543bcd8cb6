using System.IO;
using System.Linq;

namespace TorraBex.Revit.Extentions.Utilities
{
    public static class FileNameUtils
    {
        /// <summary>Replaces every character that a file name may not hold with an underscore.</summary>
        public static string FixFileNameValid(string fileName)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string(fileName.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Whether the name can be a file name: not empty, and no character a file name may not hold;
        /// with checkIfAlreadyExist, also no such file yet.
        /// </summary>
        public static bool IsFileNameValid(string fileName, bool checkIfAlreadyExist)
        {
            if (string.IsNullOrWhiteSpace(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }

            return !checkIfAlreadyExist || !File.Exists(fileName);
        }
    }
}
