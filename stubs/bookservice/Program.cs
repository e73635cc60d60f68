// Stand-in for the book-collection web service the client talks to, which cannot be had:
// the command-line host of BookService.   Usage: bookservice.exe PORT [path-to-languages.xml]
// Without a path, src/languages.xml is searched upward from the exe's folder, then from the
// current folder.
using System;
using System.IO;
using System.Threading;

namespace BookServiceStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out int port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("usage: bookservice.exe PORT [path-to-languages.xml]");
                return 2;
            }
            string languages = args.Length > 1 ? args[1]
                : FindUpward(AppDomain.CurrentDomain.BaseDirectory) ?? FindUpward(Directory.GetCurrentDirectory());
            if (languages == null || !File.Exists(languages))
            {
                Console.Error.WriteLine("bookservice: languages file not found: " + (languages ?? "src/languages.xml"));
                return 1;
            }

            var service = new BookService(Path.GetFullPath(languages)) { Log = Console.Out };
            try { service.Start(port); }
            catch (Exception e)
            {
                Console.Error.WriteLine("bookservice: cannot listen on port " + port + ": " + e.Message);
                return 1;
            }
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            Console.Out.WriteLine("bookservice listening on " + service.BaseUrl);
            Console.Out.Flush();
            stop.WaitOne();
            service.Stop();
            return 0;
        }

        /// <summary>dir/src/languages.xml for dir and each of its parents, or null.</summary>
        public static string FindUpward(string dir)
        {
            for (var d = string.IsNullOrEmpty(dir) ? null : new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string candidate = Path.Combine(d.FullName, "src", "languages.xml");
                if (File.Exists(candidate)) return candidate;
            }
            return null;
        }
    }
}
