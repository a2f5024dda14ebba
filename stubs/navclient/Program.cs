// Stand-in for the Dynamics NAV clients (fin.exe, finsql.exe, Microsoft.Dynamics.Nav.Client.exe), which this machine lacks:
// one program built under those three names (file version 7.0.0.0); it appends the arguments it was started with,
// as one line, to "<its own path>.log" and exits.
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        File.AppendAllText(Assembly.GetEntryAssembly().Location + ".log", string.Join(" ", args) + Environment.NewLine);
    }
}
