/*
 * Extension helpers on IDirectory: a lazy depth-first walk over all nested subdirectories, and a
 * best-effort deletion of files that is built on that walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solrivex.Common.FileSystem;

namespace Solrivex.Common
{
    public static class FsEx
    {
        /// <summary>
        /// Yields each child before that child's own descendants; the starting directory itself is
        /// never yielded.
        /// </summary>
        public static IEnumerable<IDirectory> Walk(this IDirectory self)
        {
            foreach (var dir in self.GetDirectories())
            {
                yield return dir;
                foreach (var innerDir in Walk(dir))
                    yield return innerDir;
            }
        }

        /// <summary>
        /// Deletes the files in every nested directory, then those in the folder itself, and
        /// ignores each failure so one stuck file does not stop the rest; the directories
        /// themselves are left in place.
        /// </summary>
        public static void RmDirSafe(this IDirectory folder)
        {
            foreach (var dir in Walk(folder))
            {
                foreach (var innerFile in dir.GetFiles())
                {
                    try
                    {
                        innerFile.Delete();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            foreach (var file in folder.GetFiles())
            {
                try
                {
                    file.Delete();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
