/*
 * Maps the common file-system interfaces onto System.IO for paths on the device. DirectoryImpl and
 * FileImpl only hold a path and touch the disk when a member is read or called, so creating one
 * never checks that the path exists. Child paths are joined with Path.Combine, and listing a
 * directory that does not exist yields an empty sequence instead of throwing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Solrivex.Common.FileSystem;

namespace SlotSimulator.Android
{
    public class AndroidDeviceFileSystem : IDeviceFileSystem
    {
        public IFile GetFile(string path)
        {
            return new FileImpl(path);
        }

        public IDirectory GetDirectory(string path)
        {
            return new DirectoryImpl(path);
        }
    }

    public class DirectoryImpl : IDirectory
    {
        public DirectoryImpl(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public bool Exists
        {
            get
            {
                return Directory.Exists(Path);
            }
        }

        public void Create()
        {
            Directory.CreateDirectory(Path);
        }

        public void Delete(bool recursive)
        {
            Directory.Delete(Path, recursive);
        }

        public IFile GetFile(string path)
        {
            // Path.Combine returns a rooted child path unchanged, so such a path is not placed
            // under this directory.
            return new FileImpl(System.IO.Path.Combine(Path, path));
        }

        public IDirectory GetDirectory(string path)
        {
            return new DirectoryImpl(System.IO.Path.Combine(Path, path));
        }

        public IEnumerable<IFile> GetFiles()
        {
            // Enumeration is lazy; each FileImpl is made as the caller iterates.
            return !Exists ? Enumerable.Empty<IFile>() : Directory.EnumerateFiles(Path).Select(f => new FileImpl(f));
        }

        public IEnumerable<IDirectory> GetDirectories()
        {
            return !Exists ? Enumerable.Empty<IDirectory>() : Directory.EnumerateDirectories(Path).Select(d => new DirectoryImpl(d));
        }
    }

    public class FileImpl : IFile
    {
        public FileImpl(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public string Name
        {
            get
            {
                return System.IO.Path.GetFileName(Path);
            }
        }

        public bool Exists
        {
            get
            {
                return System.IO.File.Exists(Path);
            }
        }

        public long Size
        {
            get
            {
                // FileInfo.Length throws FileNotFoundException when the file does not exist.
                return new FileInfo(Path).Length;
            }
        }


        public System.DateTime CreationTime
        {
            get { return new FileInfo(Path).CreationTime; }
        }

        public Stream Open(OpenFileMode mode, FileAccessMode access)
        {
            // Defaults to no sharing, so other opens of the same file fail while this stream stays
            // open.
            return Open(mode, access, FileShareMode.None);
        }

        public Stream Open(OpenFileMode mode, FileAccessMode access, FileShareMode shareMode)
        {
            // Only Append, Create and CreateNew create missing parent folders; other modes open
            // the path as it is.
            bool writable = mode == OpenFileMode.Append || mode == OpenFileMode.Create || mode == OpenFileMode.CreateNew;

            if (!Exists && writable)
            {
                string dir = System.IO.Path.GetDirectoryName(Path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }

            // The casts need each enum's values to match System.IO's FileMode, FileAccess and
            // FileShare values one for one.
            return File.Open(Path, (FileMode)mode, (FileAccess)access, (FileShare)shareMode);
        }

        public void Delete()
        {
            // Deleting a file that does not exist does nothing.
            if (Exists)
            {
                File.Delete(Path);
            }
        }
    }
}
