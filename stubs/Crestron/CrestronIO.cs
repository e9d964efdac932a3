// Stand-in for Crestron's SDK (Crestron.SimplSharp.CrestronIO): real files. A path that starts with \User\
// is the processor's user folder, here the User/ folder beside the running program.
using System;
using System.IO;

namespace Crestron.SimplSharp.CrestronIO
{
    public enum FileMode { Open = (int)System.IO.FileMode.Open }

    public enum FileAccess { Read = (int)System.IO.FileAccess.Read }

    public enum FileShare { Read = (int)System.IO.FileShare.Read }

    public static class File
    {
        public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return new FileStream(path, mode, access, share);
        }

        internal static string LocalPath(string path)
        {
            const string userFolder = "\\User\\";
            if (!path.StartsWith(userFolder))
            {
                return path;
            }
            string rest = path.Substring(userFolder.Length).Replace('\\', Path.DirectorySeparatorChar);
            return Path.Combine(AppContext.BaseDirectory, "User", rest);
        }
    }

    public class FileStream : System.IO.FileStream
    {
        public FileStream(string path, FileMode mode, FileAccess access, FileShare share)
            : base(File.LocalPath(path), (System.IO.FileMode)mode, (System.IO.FileAccess)access, (System.IO.FileShare)share)
        {
        }
    }

    public class StreamReader : System.IO.StreamReader
    {
        public StreamReader(FileStream stream) : base(stream)
        {
        }
    }

    public class StreamWriter : System.IO.StreamWriter
    {
        public StreamWriter(string path, bool append) : base(File.LocalPath(path), append)
        {
        }
    }
}
