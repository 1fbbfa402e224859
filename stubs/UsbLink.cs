// Stand-in for the data logger's USB link. A real logger is a USB device; here its memory is a
// file, named by the setting LoggerFile in the program's config. The logger is plugged in while
// the file is there. The link reads and writes bytes at an address of that memory and computes
// nothing for the program. The file's layout is described in README.md.
using System.Configuration;
using System.IO;

namespace LoggerUsb
{
    public static class UsbLink
    {
        /// <summary>The file that stands for the logger's memory.</summary>
        public static string FileName = ConfigurationManager.AppSettings["LoggerFile"];

        /// <summary>True while a logger is plugged in.</summary>
        public static bool IsPlugged()
        {
            return FileName != null && File.Exists(FileName);
        }

        /// <summary>Reads count bytes from address; memory past the end of the file reads as 0.
        /// Returns null when no logger is plugged in.</summary>
        public static byte[] Read(int address, int count)
        {
            try
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                {
                    byte[] data = new byte[count];
                    fs.Seek(address, SeekOrigin.Begin);
                    int done = 0, n;
                    while (done < count && (n = fs.Read(data, done, count - done)) > 0)
                    {
                        done += n;
                    }
                    return data;
                }
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>Writes data at address; false when no logger is plugged in.</summary>
        public static bool Write(int address, byte[] data)
        {
            try
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Write))
                {
                    fs.Seek(address, SeekOrigin.Begin);
                    fs.Write(data, 0, data.Length);
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
