using System;
using System.Security;
using System.IO;

namespace Ixdalin.Licensing.Server
{
    internal class FileSystemHelper
    {
        /// <summary>
        /// Creates a new directory to store license files imported from client side. If the option bAppendGUID is set, a random directory 
        /// is created by appending a GUID to given base path.
        /// This method throws an exception of type LicFilesImportException if the creation of the directory fails.
        /// </summary>
        /// <param name="basePath">The directory path within which a new directory should be created.</param>
        /// <param name="bAppendGUID">If set, a directory with random name is created by appending a GUID.</param>
        /// <returns>String containing the path to the directory created, or null if the directory already exists.</returns>
        internal static string CreateLicDir(string basePath, bool bAppendGUID)
        {
            string licDirPath = null;
            if (null != basePath)
            {
                string dirPath = basePath;
                if (bAppendGUID)
                {
                    // With bAppendGUID, each call gets a fresh subdirectory such as base\<guid>,
                    // so the Exists check below is normally false.
                    dirPath = Path.Combine(basePath, Guid.NewGuid().ToString());
                }

                // An existing directory is left untouched and null is returned, so callers must
                // treat null as "already present", not as failure.
                if (!Directory.Exists(dirPath))
                {
                    try
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                    catch (Exception)
                    {
                        // Every creation failure, including IO and access errors, is reported as
                        // the Read state and the inner exception is dropped.
                        throw new LicFilesImportException(LicFilesImportException.ExceptionState.Read);
                    }

                    licDirPath = dirPath;
                }
            }
            else
            {
                throw new LicFilesImportException(LicFilesImportException.ExceptionState.InvalidParam);
            }

            return licDirPath;
        }

        /// <summary>
        /// This method creates a directory in the given parent directory path, named like the last element of the source path,
        /// and copies the license file from the source directory into it.
        /// </summary>
        /// <param name="srcDirPath">Directory path whose license file has to be copied into given destination path</param>
        /// <param name="parentDirPathForDestination">Destination path within which the given directory has to be created</param>
        internal static void CopyLicDirStructure(string srcDirPath, string parentDirPathForDestination)
        {
            if (srcDirPath == null || !Directory.Exists(srcDirPath))
            {
                throw new DirectoryNotFoundException("The source directory" + srcDirPath + " could not be found.");
            }

            if (parentDirPathForDestination == null || !Directory.Exists(parentDirPathForDestination))
            {
                throw new DirectoryNotFoundException("The destination directory" + parentDirPathForDestination + " could not be found.");
            }
            
            // A trailing separator leaves an empty last token, so the copy would go straight into
            // the destination parent rather than into a named subfolder.
            string[] srcPathTokens = srcDirPath.Split(Path.DirectorySeparatorChar);

            string dirName = srcPathTokens[srcPathTokens.Length - 1];
            string licDirCopyPath = Path.Combine(parentDirPathForDestination, dirName);
            // CreateDirectory does nothing if the folder already exists, but File.Copy below does
            // not overwrite, so an existing license file there makes the copy throw.
            DirectoryInfo diLicDirCopy = Directory.CreateDirectory(licDirCopyPath);

            string srcFilePathToCopy = Path.Combine(srcDirPath, LicFileLoader.licFileName);
            string destFilePathToCopy = Path.Combine(licDirCopyPath, LicFileLoader.licFileName);

            File.Copy(srcFilePathToCopy, destFilePathToCopy);
        }

        /// <summary>
        /// Writes given byte array to a file of given name.
        /// </summary>
        /// <param name="fileName">Path of the file to which data has to be written.</param>
        /// <param name="data">byte array to be written</param>
        internal static void WriteOutputFile(string fileName, byte[] data)
        {
            // Delete the file if it exists.
            if (File.Exists(fileName))
            {
                // Removing the old file first lets FileMode.CreateNew succeed. A file created
                // between the delete and the open still makes CreateNew throw.
                File.Delete(fileName);
            }

            using (FileStream fs = new FileStream(fileName, FileMode.CreateNew))
            using(BinaryWriter sw = new BinaryWriter(fs))
            {
                // A null data array throws here after the file has already been created empty.
                for (int i = 0; i < data.Length; i++)
                {
                    sw.Write(data[i]);
                }
                sw.Close();
                fs.Close();
            }
        }

    }
}
