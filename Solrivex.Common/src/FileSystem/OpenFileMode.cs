/*
 * Open modes numbered 1 to 6, the same as System.IO.FileMode.
 */
namespace Solrivex.Common.FileSystem
{
    public enum OpenFileMode
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
        Append = 6
    }
}
