// The device on a console: starts the app, prints the screen, then reads one command a line from stdin.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Device
{
    public static class ConsoleDevice
    {
        public static void Main(Assembly appAssembly, string[] args)
        {
            var extras = new Dictionary<string, string>();
            for (var i = 0; i < args.Length; i++)
                if (args[i] == "--extra" && i + 1 < args.Length && args[i + 1].Contains('='))
                {
                    var kv = args[++i];
                    // Every extra is a string, whereas Android extras also keep other types.
                    extras[kv.Substring(0, kv.IndexOf('='))] = kv.Substring(kv.IndexOf('=') + 1);
                }

            var phone = Phone.Start(appAssembly, extras);
            Console.Write(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                if (line.Trim().Length == 0) continue;
                Console.WriteLine("> " + line.Trim());
                try { Console.Write(phone.Run(line)); }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            phone.Quit();
        }
    }
}
