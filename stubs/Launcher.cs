// Stand-in for the installer's Update.exe and for the client's setup.exe, which can't be had here;
// built under both names by stubs/build.sh. It only records how it was started: its own file name,
// its arguments and its working directory, as one line on stdout and in <its name>.log beside itself.
using System;
using System.IO;
using System.Reflection;

internal static class Launcher
{
    private static void Main(string[] args)
    {
        var exePath = Assembly.GetEntryAssembly().Location;
        var line = Path.GetFileName(exePath) + " " + string.Join(" ", args) + " in " + Environment.CurrentDirectory;
        Console.WriteLine(line);
        File.AppendAllText(Path.ChangeExtension(exePath, ".log"), line + Environment.NewLine);
    }
}
