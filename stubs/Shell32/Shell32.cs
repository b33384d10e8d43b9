// Stand-in of Windows' "Microsoft Shell Controls and Automation" (Shell32, COM, Windows only): the
// members 023 calls to read where a shortcut (.lnk file) points. It reads the shortcut file itself:
// its header and, from its link info, the local base path and the common path suffix.
using System;
using System.IO;
using System.Text;

namespace Shell32
{
    public class Shell
    {
        public Folder NameSpace(object vDir) => new Folder(Convert.ToString(vDir));
    }

    public class Folder
    {
        private readonly string path;
        internal Folder(string path) { this.path = path; }
        public FolderItem ParseName(string bName) => new FolderItem(Path.Combine(path, bName));
    }

    public class FolderItem
    {
        private readonly string path;
        internal FolderItem(string path) { this.path = path; }
        /// <summary>The shortcut this item is; a file that is none is refused.</summary>
        public object GetLink => new ShellLinkObject(path);
        /// <summary>Whether the item is a shortcut: a file with a shortcut's header.</summary>
        public bool IsLink
        {
            get
            {
                byte[] b = new byte[4];
                using (FileStream f = File.OpenRead(path)) return f.Read(b, 0, 4) == 4 && BitConverter.ToInt32(b, 0) == 0x4C;
            }
        }
    }

    public class ShellLinkObject
    {
        internal ShellLinkObject(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C) throw new InvalidCastException("No shortcut: " + file);
            int flags = BitConverter.ToInt32(b, 0x14), i = 0x4C;
            if ((flags & 1) != 0) i += 2 + BitConverter.ToUInt16(b, i);      // the target's ID list
            if ((flags & 2) == 0) { Path = ""; return; }                      // no link info
            int infoFlags = BitConverter.ToInt32(b, i + 8);
            Path = ((infoFlags & 1) != 0 ? Text(b, i + BitConverter.ToInt32(b, i + 16)) : "") + Text(b, i + BitConverter.ToInt32(b, i + 24));
        }

        private static string Text(byte[] b, int start)
        {
            int end = Array.IndexOf(b, (byte)0, start);
            return Encoding.Default.GetString(b, start, end - start);
        }

        public string Path { get; }
    }
}
