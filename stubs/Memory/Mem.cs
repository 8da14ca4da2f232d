// Stand-in for the memory-reading library GameMonitor uses (namespace Memory, class Mem), which
// no package registry serves. It holds only the members GameMonitor calls and reads a process's
// memory for real through /proc/<pid>/mem.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Memory
{
    public class Mem
    {
        private FileStream _memory;

        /// <summary>
        /// Opens /proc/&lt;pid&gt;/mem for reading. Returns false when it can't be opened.
        /// </summary>
        public bool OpenProcess(int pid)
        {
            try
            {
                // No read-ahead buffer: a read past the requested bytes could reach an unmapped page.
                _memory = new FileStream($"/proc/{pid}/mem", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                return true;
            }
            catch (Exception)
            {
                _memory = null;
                return false;
            }
        }

        /// <summary>
        /// Reads 4 little-endian bytes at the address given as a hex string ("0x0040A1F0").
        /// </summary>
        public int ReadInt(string address)
        {
            byte[] bytes = Read(address, 4);
            return bytes[0] | bytes[1] << 8 | bytes[2] << 16 | bytes[3] << 24;
        }

        /// <summary>
        /// Reads up to length bytes at the address and stops at the first NUL.
        /// </summary>
        public string ReadString(string address, string file, int length)
        {
            byte[] bytes = Read(address, length);
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }

        public void CloseProcess()
        {
            _memory?.Dispose();
            _memory = null;
        }

        private byte[] Read(string address, int length)
        {
            string hex = address.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? address.Substring(2) : address;
            _memory.Seek(long.Parse(hex, NumberStyles.HexNumber), SeekOrigin.Begin);
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = _memory.Read(buffer, read, length - read);
                if (n == 0) throw new EndOfStreamException($"Could not read {length} bytes at {address}.");
                read += n;
            }
            return buffer;
        }
    }
}
