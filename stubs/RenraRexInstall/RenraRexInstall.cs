// Stand-in for RenraRexInstall.exe, the updater that FrmPrincipal's "Update Versão" starts beside
// the executable. It installs nothing: it records the argument it was started with (the product
// name, e.g. "RenraRex-Programador") with the time in RenraRexInstall.log next to itself.
using System;
using System.IO;

static class RenraRexInstall
{
    static void Main(string[] args)
    {
        string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenraRexInstall.log");
        File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", args) + Environment.NewLine);
    }
}
