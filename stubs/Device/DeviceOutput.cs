// Stand-in for the phone's own output: what the device shows or plays besides the screen (toasts, intents for other apps, sounds, analytics hits).
using System;
using System.Collections.Generic;

namespace Device
{
    public static class DeviceOutput
    {
        static readonly List<string> _lines = new List<string>();

        /// <summary>Everything printed since the device started, for tests.</summary>
        public static IReadOnlyList<string> Lines { get { lock (_lines) return _lines.ToArray(); } }

        public static bool Echo { get; set; } = true;

        public static void Print(string line)
        {
            lock (_lines) _lines.Add(line);
            if (Echo)
                Console.WriteLine(line);
        }

        public static void Clear()
        {
            lock (_lines) _lines.Clear();
        }
    }
}
