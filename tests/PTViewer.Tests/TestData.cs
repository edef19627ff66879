using System;
using System.IO;
using System.Text;

namespace PTViewer.Tests
{
    /// <summary>
    /// Paths of the test data copied beside the tests, and scratch folders.
    /// </summary>
    internal static class TestData
    {
        public static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        public static string Dir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        public static string PhotoXml => Path.Combine(Dir, "delivery", "MEDIA", "PHOTO", "PHOTO.XML");

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ptviewer-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string TempFile(string name) => Path.Combine(TempDir(), name);

        /// <summary>A scratch copy of the test delivery; returns the path of its PHOTO.XML.</summary>
        public static string CopyDelivery()
        {
            string dir = TempDir();
            Copy(Path.Combine(Dir, "delivery"), dir);
            return Path.Combine(dir, "MEDIA", "PHOTO", "PHOTO.XML");
        }

        /// <summary>A scratch copy of the building-works folder and its sort CSV; returns the folder 工事A.</summary>
        public static string CopyEizen()
        {
            string dir = TempDir();
            Copy(Path.Combine(Dir, "eizen"), dir);
            return Path.Combine(dir, "工事A");
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
