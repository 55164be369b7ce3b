/*
 * Records a file's name, full path, last write time and length from a FileInfo, and can also store
 * an MD5 hash of its content. HashCompare hashes another path with the same private routine and
 * compares the result to the stored Hash. A hash is only compared meaningfully when the instance
 * was built with _generateFileHash set to true.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Meltator
{
    public class ZPFileInfo
    {
        public string FullName = "";
        public string Name = "";
        /// <summary>
        /// Lowercase hex MD5 of the content, or empty when no hash was requested; in that case
        /// HashCompare returns false for every file, because a computed hash is never empty.
        /// </summary>
        public string Hash = "";
        /// <summary>
        /// Copied from FileInfo.LastWriteTime, which is in local time.
        /// </summary>
        public DateTime LastWriteTime;
        public long Length;
        /// <summary>
        /// Leaves every text field empty, LastWriteTime at its default and Length at zero.
        /// </summary>
        public ZPFileInfo()
        {
        }
        public ZPFileInfo(System.IO.FileInfo _fileInfo)
        {
            LastWriteTime = _fileInfo.LastWriteTime;
            Length = _fileInfo.Length;
            FullName = _fileInfo.FullName;
            Name = _fileInfo.Name;

        }

        public ZPFileInfo(System.IO.FileInfo _fileInfo, bool _generateFileHash)
        {
            LastWriteTime = _fileInfo.LastWriteTime;
            Length = _fileInfo.Length;
            FullName = _fileInfo.FullName;
            Name = _fileInfo.Name;
            if (_generateFileHash)
            {
                // Reads the whole file, and any exception from opening or hashing it propagates
                // out of this constructor.
                this.Hash = GetMD5HashCode(_fileInfo.FullName);
            }
        }

        public bool HashCompare(string _fileTocompareWith)
        {
            try
            {
                // A missing or unreadable target throws here, is caught below and comes back as
                // false, just like a changed file.
                string ltTargetFileHash = this.GetMD5HashCode(_fileTocompareWith);
                if (ltTargetFileHash != this.Hash)
                {
                    //file changed
                    return false;
                }
                else
                {
                    //same file
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string GetMD5HashCode(string _filePath)
        {
            FileStream lcFileStream = null;
            MD5CryptoServiceProvider lcMD5Provider ;
            byte[] lcMD5Hash = null;
            string ltMD5HashString = "";
            try
            {
                lcFileStream = File.OpenRead(_filePath);
                lcFileStream.Position = 0;
                lcMD5Provider = new MD5CryptoServiceProvider();
                lcMD5Hash = lcMD5Provider.ComputeHash(lcFileStream);

                if (lcMD5Hash != null)
                {
                    // BitConverter produces text like "AB-01"; removing the dashes and lowercasing
                    // turns the bytes 0xAB, 0x01 into "ab01", which gives 32 characters for the
                    // 16-byte MD5.
                    ltMD5HashString = BitConverter.ToString(lcMD5Hash).Replace("-", "").ToLower();
                }

                lcFileStream.Close();
                lcFileStream.Dispose();

                return ltMD5HashString;
            }
            finally
            {
                lcFileStream = null;
                lcMD5Provider = null;
            }

        }
    }
}
