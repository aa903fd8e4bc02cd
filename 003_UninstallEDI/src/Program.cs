/*
 * Starts Windows Installer to remove one installed package, then exits.
 */
namespace UninstallEDI
{
    class Program
    {
        static void Main(string[] args)
        {
            // /X uninstalls by product code; Main returns without waiting for msiexec.
            System.Diagnostics.Process.Start("msiexec", @"/X{A519083F-6989-4C64-A6B7-1608AA203C64}");
        }
    }
}
