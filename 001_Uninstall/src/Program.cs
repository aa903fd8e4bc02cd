/*
 * Launches Windows Installer to remove the product with this product code.
 */
using System.Diagnostics;

namespace Uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            // Main exits without waiting for msiexec to finish.
            Process.Start("msiexec", "/X{4EE54565-41D7-46D7-9556-E7F55328E592}");
        }
    }
}
