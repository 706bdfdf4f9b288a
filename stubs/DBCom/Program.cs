// Stand-in for DBCom.exe, the access-control panel's communication utility, and for the panel
// behind it. It opens no serial port and no socket: the panel's memory is the file panel.ram beside
// this program (page N is the 64 KiB at offset N x 65536; bytes past the end read as FF).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DBCom
{
    static class Program
    {
        const int PageSize = 65536;

        static int Main(string[] args)
        {
            // Arguments come as -key=value, separated by spaces.
            var opts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (arg.StartsWith("-") && eq > 0) { opts[arg.Substring(1, eq - 1)] = arg.Substring(eq + 1); }
            }
            string com = Get(opts, "com"), tcp = Get(opts, "tcp");
            if (com == "" && tcp == "")
            {
                Console.Error.WriteLine("DBCom: no link: give -com or -tcp");
                return 1;
            }

            int page = int.Parse(Get(opts, "page"));
            int address = Convert.ToInt32(Get(opts, "firstaddress"), 16);
            int records = int.Parse(Get(opts, "records"));
            int recordSize = int.Parse(Get(opts, "recordsize"));
            string ramFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.ram");
            byte[] ram = File.Exists(ramFile) ? File.ReadAllBytes(ramFile) : new byte[0];

            var text = new StringBuilder();
            for (int r = 0; r < records; r++)
            {
                int recordAddress = address + r * recordSize;
                long offset = (long)page * PageSize + recordAddress;
                var bytes = Enumerable.Range(0, recordSize)
                    .Select(i => offset + i < ram.Length ? ram[offset + i] : (byte)0xFF);
                text.AppendLine(page + " " + recordAddress.ToString("X4") + " "
                    + string.Concat(bytes.Select(b => b.ToString("X2"))));
            }
            Append(Get(opts, "outputfile"), text.ToString());
            return 0;
        }

        static string Get(Dictionary<string, string> opts, string key)
        {
            string value;
            return opts.TryGetValue(key, out value) ? value : "";
        }

        // The jobs of one read run at the same time. Mono keeps no FileShare between processes, so
        // the instances take turns through a lock file beside the output file.
        static void Append(string file, string text)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    // CreateNew fails while another instance holds the lock file.
                    new FileStream(file + ".lock", FileMode.CreateNew).Dispose();
                    try { File.AppendAllText(file, text); }
                    finally { File.Delete(file + ".lock"); }
                    return;
                }
                catch (IOException) when (attempt < 200)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }
}
