/*
 * Maps the app's file system abstraction onto System.IO for device paths. AndroidDeviceFileSystem
 * hands out FileImpl and DirectoryImpl objects that hold only a path string. Each property and
 * operation goes to the disk when called, so existence and size reflect that moment. Directories
 * build child paths with Path.Combine, and opening a file in a creating mode first creates any
 * missing parent directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solrivex.Common.FileSystem;

namespace Solrivex.Android.Common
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
            // The path is stored unchecked, and nothing touches the disk until a member is used.
            Path = path;
        }
        
        public string Path { get; private set; }
        
        public bool Exists => System.IO.Directory.Exists(Path);

        public void Create()
        {
            System.IO.Directory.CreateDirectory(Path);
        }
        
        public void Delete(bool recursive)
        {
            System.IO.Directory.Delete(Path, recursive);
        }
        
        public IFile GetFile(string path)
        {
            // Path.Combine returns the argument unchanged when it is rooted, so an absolute path
            // is used as is rather than nested under this directory.
            return new FileImpl(System.IO.Path.Combine(Path, path));
        }
        
        public IDirectory GetDirectory(string path)
        {
            return new DirectoryImpl(System.IO.Path.Combine(Path, path));
        }
        
        public IEnumerable<IFile> GetFiles()
        {
            // A missing directory yields an empty list rather than an exception. For an existing
            // one the enumeration is lazy and reads the disk only when iterated.
            if (!Exists)
            {
                return new IFile[0];
            }

            return System.IO.Directory.EnumerateFiles(Path).Select(f => new FileImpl(f));
        }
        
        public IEnumerable<IDirectory> GetDirectories()
        {
            if (!Exists)
            {
                return new IDirectory[0];
            }

            return System.IO.Directory.EnumerateDirectories(Path).Select(d => new DirectoryImpl(d));
        }
    }

    public class FileImpl : IFile
    {
        public FileImpl(string path)
        {
            Path = path;
        }
        
        public string Path { get; private set; }

        public string Name => System.IO.Path.GetFileName(Path);

        public bool Exists => System.IO.File.Exists(Path);
        
        /// <summary>
        /// Each read builds a new FileInfo, and Length throws FileNotFoundException if the file is
        /// missing.
        /// </summary>
        public long Size => new FileInfo(Path).Length;
        
        public DateTime CreationTime => new FileInfo(Path).CreationTime;

        public Stream Open(OpenFileMode mode, FileAccessMode access)
        {
            // FileShareMode.None opens the file exclusively, shutting out other handles while this
            // stream is open.
            return Open(mode, access, FileShareMode.None);
        }
        
        public Stream Open(OpenFileMode mode, FileAccessMode access, FileShareMode shareMode)
        {
            bool canCreate = mode == OpenFileMode.OpenOrCreate || 
                             mode == OpenFileMode.CreateNew ||
                             mode == OpenFileMode.Create;
            
            // Only the three creating modes get a missing parent folder made; with other modes a
            // missing file is left for File.Open to fail on.
            if (!Exists && canCreate)
            {
                string directoryPath = System.IO.Path.GetDirectoryName(Path);
                if (!string.IsNullOrEmpty(directoryPath) && !System.IO.Directory.Exists(directoryPath))
                {
                    System.IO.Directory.CreateDirectory(directoryPath);
                }
            }
            
            // The casts rely on each custom enum having the same numeric values as FileMode,
            // FileAccess and FileShare.
            return System.IO.File.Open(Path, (FileMode) mode, (FileAccess) access, (System.IO.FileShare) shareMode);
        }
        
        public void Delete()
        {
            // A missing file is skipped without error.
            if (Exists)
                System.IO.File.Delete(Path);
        }
    }
}
