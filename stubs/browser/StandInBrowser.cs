// Stand-in for the standard web browser (not a browser): FormMain starts the program registered
// under HKEY_CLASSES_ROOT\HTTP\shell\open\command with a portal URL. This program appends every
// argument it is started with, one a line, to urls.txt beside itself. Started with --register, it
// registers itself as that value instead (stubs/browser.sh does both steps).
using System;
using System.IO;
using Microsoft.Win32;

static class StandInBrowser
{
    static int Main(string[] args)
    {
        string self = typeof(StandInBrowser).Assembly.Location;
        if (args.Length == 1 && args[0] == "--register")
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("HTTP\\shell\\open\\command"))
            {
                key.SetValue(null, "\"" + self + "\" \"%1\"");
            }
            Console.WriteLine("registered " + self);
            return 0;
        }
        File.AppendAllLines(Path.Combine(Path.GetDirectoryName(self), "urls.txt"), args);
        return 0;
    }
}
