using System;
using System.IO;

namespace CodeTecLib
{
    public static class CodeTecCodec
    {
        /// <summary>
        /// Encrypts the file with the file system's own encryption (NTFS EFS, File.Encrypt), which
        /// stays open to the user who runs the program. Where the file system or platform has none,
        /// or the file cannot be encrypted now, the file is left as it is.
        /// </summary>
        public static void EncryptFile(string path)
        {
            try
            {
                File.Encrypt(path);
            }
            catch (NotSupportedException) { }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
