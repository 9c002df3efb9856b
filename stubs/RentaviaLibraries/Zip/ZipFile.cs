// Stand-in for the outside zip library (Rentavia.Zip): builds and reads zip archives through
// System.IO.Compression, with the archive comment kept in the end-of-central-directory record.
// Only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Rentavia.Zip
{
    public enum ExtractExistingFileAction { Throw, OverwriteSilently, DoNotOverwrite }

    /// <summary>One file in an archive.</summary>
    public class ZipEntry
    {
        internal byte[] Data;
        internal string SourcePath;

        /// <summary>Path inside the archive, with '/' separators.</summary>
        public string FileName { get; internal set; }

        internal byte[] GetData() { return Data ?? File.ReadAllBytes(SourcePath); }

        /// <summary>Writes the entry's content to the stream and rewinds a seekable stream so it can
        /// be read at once.</summary>
        public void Extract(Stream stream)
        {
            byte[] data = GetData();
            long start = stream.CanSeek ? stream.Position : 0;
            stream.Write(data, 0, data.Length);
            if (stream.CanSeek) stream.Position = start;
        }

        /// <summary>Writes the entry as a file under directory, keeping its path in the archive.</summary>
        public void Extract(string directory, ExtractExistingFileAction action)
        {
            string target = Path.Combine(directory, FileName.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(target))
            {
                if (action == ExtractExistingFileAction.DoNotOverwrite) return;
                if (action == ExtractExistingFileAction.Throw) throw new IOException("The file already exists: " + target);
            }
            string folder = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllBytes(target, GetData());
        }
    }

    public class ZipFile : IEnumerable<ZipEntry>, IDisposable
    {
        private readonly List<ZipEntry> entries = new List<ZipEntry>();

        public ZipFile() { Comment = string.Empty; }

        public string Comment { get; set; }

        private static string Join(string folder, string name)
        {
            folder = (folder ?? string.Empty).Replace('\\', '/').Trim('/');
            return folder.Length == 0 ? name : folder + "/" + name;
        }

        /// <summary>Adds a file under the folder directoryPathInArchive ("" for the root).</summary>
        public ZipEntry AddFile(string fileName, string directoryPathInArchive)
        {
            var entry = new ZipEntry { SourcePath = fileName, FileName = Join(directoryPathInArchive, Path.GetFileName(fileName)) };
            entries.Add(entry);
            return entry;
        }

        /// <summary>Adds every file below directory, keeping their paths, under directoryPathInArchive.</summary>
        public void AddDirectory(string directory, string directoryPathInArchive)
        {
            string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                string relative = file.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                entries.Add(new ZipEntry { SourcePath = file, FileName = Join(directoryPathInArchive, relative) });
            }
        }

        /// <summary>Adds an entry holding the whole content of the stream.</summary>
        public ZipEntry AddEntry(string entryName, Stream stream)
        {
            var copy = new MemoryStream();
            if (stream.CanSeek) stream.Position = 0;
            stream.CopyTo(copy);
            var entry = new ZipEntry { Data = copy.ToArray(), FileName = entryName.Replace('\\', '/') };
            entries.Add(entry);
            return entry;
        }

        public void Save(string fileName)
        {
            using (var file = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                using (var archive = new ZipArchive(file, ZipArchiveMode.Create, true))
                    foreach (ZipEntry entry in entries)
                        using (Stream target = archive.CreateEntry(entry.FileName).Open())
                        {
                            byte[] data = entry.GetData();
                            target.Write(data, 0, data.Length);
                        }
                WriteComment(file, Comment ?? string.Empty);
            }
        }

        public static ZipFile Read(string fileName)
        {
            var zip = new ZipFile();
            using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                zip.Comment = ReadComment(file);
                file.Position = 0;
                using (var archive = new ZipArchive(file, ZipArchiveMode.Read, true))
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (entry.FullName.EndsWith("/")) continue;
                        using (Stream source = entry.Open())
                        using (var copy = new MemoryStream())
                        {
                            source.CopyTo(copy);
                            zip.entries.Add(new ZipEntry { Data = copy.ToArray(), FileName = entry.FullName });
                        }
                    }
            }
            return zip;
        }

        // The end-of-central-directory record: signature 0x06054b50, 22 bytes, the comment length
        // at offset 20 and the comment after it.
        private static long FindEndRecord(Stream file)
        {
            var buffer = new byte[(int)Math.Min(file.Length, 22 + 0xFFFF)];
            file.Position = file.Length - buffer.Length;
            file.Read(buffer, 0, buffer.Length);
            for (int i = buffer.Length - 22; i >= 0; i--)
                if (buffer[i] == 0x50 && buffer[i + 1] == 0x4b && buffer[i + 2] == 0x05 && buffer[i + 3] == 0x06)
                    return file.Length - buffer.Length + i;
            throw new InvalidDataException("Not a zip archive.");
        }

        private static void WriteComment(FileStream file, string comment)
        {
            byte[] text = Encoding.UTF8.GetBytes(comment);
            if (text.Length > 0xFFFF) Array.Resize(ref text, 0xFFFF);
            long end = FindEndRecord(file);
            file.SetLength(end + 22);
            file.Position = end + 20;
            file.WriteByte((byte)(text.Length & 0xFF));
            file.WriteByte((byte)(text.Length >> 8));
            file.Write(text, 0, text.Length);
        }

        private static string ReadComment(FileStream file)
        {
            long end = FindEndRecord(file);
            file.Position = end + 20;
            int length = file.ReadByte() | (file.ReadByte() << 8);
            var text = new byte[length];
            file.Read(text, 0, length);
            return Encoding.UTF8.GetString(text);
        }

        public IEnumerator<ZipEntry> GetEnumerator() { return entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Dispose() { entries.Clear(); }
    }
}
