// Stand-in for the native client SDK's FTPHelper: the FTP client MFtpClient wraps. It reaches
// the virtual controller's file system (the folder VirtualController.Root names) directly, no network.
// The controller's FTP accounts are the "user:password" lines of the file ".ftpusers" in that folder;
// without a matching line the log-on is refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace FennoRex
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct FTPHelper
    {
        /// <summary>Error codes GetErr reports.</summary>
        public const int ErrNone = 0, ErrNotLoggedOn = 1, ErrLogOnRefused = 2, ErrNotFound = 3, ErrIo = 4;

        private IntPtr _session;

        private sealed class Session
        {
            public bool LoggedOn;
            public string Dir = "";
            public int Err;
        }

        public static FTPHelper* Create()
        {
            var p = NativeHeap.New<FTPHelper>();
            p->_session = GCHandle.ToIntPtr(GCHandle.Alloc(new Session()));
            return p;
        }

        private Session S { get { return (Session)GCHandle.FromIntPtr(_session).Target; } }

        private static string Str(sbyte* s) { return s == null ? "" : Marshal.PtrToStringAnsi((IntPtr)s); }

        public void Destructor(int flags)
        {
            if (_session != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(_session).Free();
                _session = IntPtr.Zero;
            }
            if ((flags & 1) != 0)
                fixed (FTPHelper* self = &this) NativeHeap.Delete(self);
        }

        public bool LogOn(sbyte* ip, int port, sbyte* user, sbyte* password)
        {
            var s = S;
            string account = Str(user) + ":" + Str(password);
            string users = Path.Combine(VirtualController.Instance.Root, ".ftpusers");
            bool ok = File.Exists(users) && Array.IndexOf(File.ReadAllLines(users), account) >= 0;
            s.LoggedOn = ok;
            s.Dir = "";
            s.Err = ok ? ErrNone : ErrLogOnRefused;
            return ok;
        }

        public void LogOff() { S.LoggedOn = false; }

        public int GetErr() { return S.Err; }

        private string Full(string name)
        {
            var s = S;
            string rel = name.Replace('\\', '/');
            rel = rel.StartsWith("/") ? rel : (s.Dir.Length == 0 ? rel : s.Dir + "/" + rel);
            return VirtualController.Instance.MapPath(rel);
        }

        private bool Check()
        {
            if (S.LoggedOn) return true;
            S.Err = ErrNotLoggedOn;
            return false;
        }

        private bool Done(bool ok, int err)
        {
            S.Err = ok ? ErrNone : err;
            return ok;
        }

        public bool Cd(sbyte* dir)
        {
            if (!Check()) return false;
            string full;
            try { full = Full(Str(dir)); } catch (UnauthorizedAccessException) { return Done(false, ErrNotFound); }
            if (!Directory.Exists(full)) return Done(false, ErrNotFound);
            string root = Path.GetFullPath(VirtualController.Instance.Root);
            S.Dir = full.Length > root.Length ? full.Substring(root.Length).Replace('\\', '/').Trim('/') : "";
            return Done(true, 0);
        }

        public bool CdUp()
        {
            if (!Check()) return false;
            var s = S;
            int i = s.Dir.LastIndexOf('/');
            s.Dir = i < 0 ? "" : s.Dir.Substring(0, i);
            return Done(true, 0);
        }

        public bool CdRoot()
        {
            if (!Check()) return false;
            S.Dir = "";
            return Done(true, 0);
        }

        public string Pwd() { return "/" + S.Dir; }

        /// <summary>Entries of the current directory: names, or "type>name>date>size" lines
        /// (type "d" for a folder, "f" for a file) when withAttr is true.</summary>
        public bool List(List<string> names, bool withAttr)
        {
            if (!Check()) return false;
            string full = Full(".");
            if (!Directory.Exists(full)) return Done(false, ErrNotFound);
            var entries = new List<string>(Directory.GetFileSystemEntries(full));
            entries.Sort(StringComparer.Ordinal);
            foreach (var e in entries)
            {
                string n = Path.GetFileName(e);
                if (n == ".ftpusers" || n == VirtualController.PasswordFile) continue;
                if (!withAttr) { names.Add(n); continue; }
                bool dir = Directory.Exists(e);
                names.Add(string.Join(">", dir ? "d" : "f", n,
                    (dir ? Directory.GetLastWriteTime(e) : File.GetLastWriteTime(e)).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
                    dir ? "0" : new FileInfo(e).Length.ToString()));
            }
            return Done(true, 0);
        }

        public bool PutFile(sbyte* remoteName, sbyte* localPath)
        {
            if (!Check()) return false;
            string local = Str(localPath);
            string remote = Full(Str(remoteName));
            if (!File.Exists(local) || !Directory.Exists(Path.GetDirectoryName(remote))) return Done(false, ErrNotFound);
            File.Copy(local, remote, true);
            return Done(true, 0);
        }

        public bool GetFile(sbyte* remoteName, sbyte* localPath)
        {
            if (!Check()) return false;
            string remote = Full(Str(remoteName));
            if (!File.Exists(remote)) return Done(false, ErrNotFound);
            string local = Str(localPath);
            string dir = Path.GetDirectoryName(Path.GetFullPath(local));
            if (!Directory.Exists(dir)) return Done(false, ErrIo);
            File.Copy(remote, local, true);
            return Done(true, 0);
        }

        public bool MakeDir(sbyte* dir)
        {
            if (!Check()) return false;
            Directory.CreateDirectory(Full(Str(dir)));
            return Done(true, 0);
        }

        public bool RemoveDir(sbyte* dir)
        {
            if (!Check()) return false;
            string full = Full(Str(dir));
            if (!Directory.Exists(full)) return Done(false, ErrNotFound);
            Directory.Delete(full, true);
            return Done(true, 0);
        }

        public bool Delete(sbyte* file)
        {
            if (!Check()) return false;
            string full = Full(Str(file));
            if (!File.Exists(full)) return Done(false, ErrNotFound);
            File.Delete(full);
            return Done(true, 0);
        }

        public bool Rename(sbyte* from, sbyte* to)
        {
            if (!Check()) return false;
            string a = Full(Str(from)), b = Full(Str(to));
            if (File.Exists(a)) File.Move(a, b);
            else if (Directory.Exists(a)) Directory.Move(a, b);
            else return Done(false, ErrNotFound);
            return Done(true, 0);
        }
    }
}
