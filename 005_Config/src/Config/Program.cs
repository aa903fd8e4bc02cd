using System;
using System.Text;
using System.Threading;
using DeviceApi;

namespace Config
{
    /// <summary>
    /// Reads one command a line from standard input and prints what DeviceApi2 returned.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            bool createdNew;
            using (Mutex mutex = new Mutex(true, AppConstants.MutexName, out createdNew))
            {
                if (!createdNew)
                {
                    Console.WriteLine("Config is already running.");
                    return;
                }
                Console.WriteLine("commands: find | name ID | label ID | identify ID | fetch ID | digest ID START COUNT FORCE LOCKMODE | mode ID LEVEL"
                    + " | write ID LBA TEXT | read ID LBA | segment ID CTRL TEXT | header ID CTRL TEXT | encipher ID IVHEX HEX | decipher ID IVHEX HEX"
                    + " | release ID | version | quit");
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    string[] a = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                    if (a.Length == 0)
                    {
                        continue;
                    }
                    try
                    {
                        Run(a);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is OverflowException)
                    {
                        Console.WriteLine("bad arguments: " + line);
                    }
                }
            }
        }

        static void Run(string[] a)
        {
            long id = a.Length > 1 ? long.Parse(a[1]) : 0;
            byte[] block = new byte[AppConstants.SectorSize];
            string text = null;
            long rc;
            switch (a[0])
            {
                case "find":
                    long[] ids;
                    long count = 0;
                    rc = DeviceApi2.QueryValues(AppConstants.VendorId, AppConstants.ProductId, out ids, ref count);
                    text = count + " device(s)" + (ids == null ? "" : ": " + string.Join(" ", ids));
                    break;
                case "name":
                    rc = DeviceApi2.GetName(id, ref text);
                    break;
                case "label":
                    rc = DeviceApi2.ReadLabel(id, ref text);
                    break;
                case "identify":
                    rc = DeviceApi2.Identify(id, block);
                    text = Text(block);
                    break;
                case "fetch":
                    rc = DeviceApi2.Fetch(id, block);
                    text = Text(block);
                    break;
                case "digest":
                    string[] n = a[3].Split(' ');
                    int error = 0;
                    rc = DeviceApi2.ComputeDigest(id, int.Parse(a[2]), int.Parse(n[0]), int.Parse(n[1]), int.Parse(n[2]), ref error);
                    text = "status " + error.ToString("X4");
                    break;
                case "mode":
                    rc = DeviceApi2.SetMode(id, int.Parse(a[2]));
                    break;
                case "write":
                    rc = DeviceApi2.WriteRaw(id, long.Parse(a[2]), Block(a[3]));
                    break;
                case "read":
                    rc = DeviceApi2.ReadRaw(id, long.Parse(a[2]), block);
                    text = Text(block);
                    break;
                case "segment":
                    rc = DeviceApi2.WriteSegment(id, byte.Parse(a[2]), Block(a[3]));
                    break;
                case "header":
                    rc = DeviceApi2.WriteHeader(id, byte.Parse(a[2]), Block(a[3]));
                    break;
                case "encipher":
                case "decipher":
                    byte[] data = Hex(a[3]);
                    rc = a[0] == "encipher" ? DeviceApi2.WriteSectors(id, Hex(a[2]), data) : DeviceApi2.ReadSectors(id, Hex(a[2]), data);
                    text = BitConverter.ToString(data).Replace("-", "");
                    break;
                case "release":
                    rc = DeviceApi2.Release(id);
                    break;
                case "version":
                    rc = DeviceApi2.GetVersion();
                    break;
                default:
                    Console.WriteLine("unknown command: " + a[0]);
                    return;
            }
            Console.WriteLine("rc=" + rc + (text == null ? "" : " " + text));
        }

        // A sector holding the text, padded with zeros.
        static byte[] Block(string text)
        {
            byte[] block = new byte[AppConstants.SectorSize];
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Array.Copy(bytes, block, Math.Min(bytes.Length, block.Length));
            return block;
        }

        // The text of a block up to its first zero.
        static string Text(byte[] block)
        {
            int end = Array.IndexOf(block, (byte)0);
            return Encoding.ASCII.GetString(block, 0, end < 0 ? block.Length : end);
        }

        static byte[] Hex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }
    }
}
