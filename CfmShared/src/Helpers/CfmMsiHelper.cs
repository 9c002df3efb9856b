// Reads the properties of an installer (MSI) package, in place of the Windows Installer database
// functions: the package is a compound file (read with OpenMcdf) whose Property table and string
// pool are decoded here. It installs nothing and changes nothing on the machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OpenMcdf;

namespace CfmShared.Helpers
{
    public class CfmMsiHelper : IDisposable
    {
        private Dictionary<string, string> properties;

        public CfmMsiHelper(string msiPath)
        {
            MsiPath = msiPath;
        }

        public string MsiPath { get; private set; }

        /// <summary>Reads the package's Property table; false when it is no readable package.</summary>
        public bool Open()
        {
            try
            {
                using (RootStorage root = RootStorage.OpenRead(MsiPath))
                {
                    byte[] pool = ReadTable(root, "_StringPool");
                    byte[] data = ReadTable(root, "_StringData");
                    byte[] table = ReadTable(root, "Property");
                    uint codepage = BitConverter.ToUInt32(pool, 0);
                    Encoding encoding = (codepage & 0xFFFF) == 0 || (codepage & 0xFFFF) == 65001 ? Encoding.UTF8 : Encoding.GetEncoding((int)(codepage & 0xFFFF));
                    List<string> strings = new List<string> { null };
                    for (int entry = 4, offset = 0; entry + 4 <= pool.Length; entry += 4)
                    {
                        int length = BitConverter.ToUInt16(pool, entry);
                        strings.Add(encoding.GetString(data, offset, length));
                        offset += length;
                    }
                    // Rows are stored column by column: every name, then every value; string
                    // references take three bytes when the pool says so, else two.
                    int reference = (codepage & 0x80000000) != 0 ? 3 : 2;
                    int rows = table.Length / (2 * reference);
                    properties = new Dictionary<string, string>();
                    for (int row = 0; row < rows; row++)
                        properties[strings[Reference(table, row * reference, reference)]] = strings[Reference(table, (rows + row) * reference, reference)];
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The value of a property of the opened package, null when it has none.</summary>
        public string QueryProperty(string name)
        {
            string value;
            return properties != null && properties.TryGetValue(name, out value) ? value : null;
        }

        public void Dispose()
        {
        }

        private static int Reference(byte[] table, int offset, int size)
        {
            return table[offset] | table[offset + 1] << 8 | (size == 3 ? table[offset + 2] << 16 : 0);
        }

        private static byte[] ReadTable(RootStorage root, string name)
        {
            using (Stream stream = root.OpenStream(EncodeTableName(name)))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        /// <summary>A table's stream name: characters of [0-9A-Za-z._] packed two to a character.</summary>
        private static string EncodeTableName(string name)
        {
            StringBuilder encoded = new StringBuilder().Append((char)0x4840);
            for (int i = 0; i < name.Length; i++)
            {
                int first = Base64Index(name[i]);
                int second = i + 1 < name.Length ? Base64Index(name[i + 1]) : -1;
                if (first < 0)
                    encoded.Append(name[i]);
                else if (second < 0)
                    encoded.Append((char)(0x4800 + first));
                else
                {
                    encoded.Append((char)(0x3800 + first + (second << 6)));
                    i++;
                }
            }
            return encoded.ToString();
        }

        private static int Base64Index(char c)
        {
            if (c >= '0' && c <= '9') return c - '0';
            if (c >= 'A' && c <= 'Z') return c - 'A' + 10;
            if (c >= 'a' && c <= 'z') return c - 'a' + 36;
            if (c == '.') return 62;
            if (c == '_') return 63;
            return -1;
        }
    }
}
