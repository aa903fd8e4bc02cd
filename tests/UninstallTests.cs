using System.Diagnostics;
using System.IO;
using Xunit;

public class UninstallTests
{
    // Runs the built uninstaller under mono with stubs/ first on PATH, as the README starts it,
    // and returns what the msiexec stand-in reported.
    internal static string Run(string exe, string input = "")
    {
        string stubs = Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "../../../../stubs"));
        var psi = new ProcessStartInfo("mono", exe) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
        psi.EnvironmentVariables["PATH"] = stubs + ":" + psi.EnvironmentVariables["PATH"];
        using (var p = Process.Start(psi))
        {
            p.StandardInput.Write(input);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void UninstallRemovesTheMainProduct()
    {
        Assert.Equal("msiexec: uninstall {4EE54565-41D7-46D7-9556-E7F55328E592}", Run("Uninstall.exe").Trim());
    }

    [Fact]
    public void UninstallEdiRemovesTheEdiProduct()
    {
        Assert.Equal("msiexec: uninstall {A519083F-6989-4C64-A6B7-1608AA203C64}", Run("UninstallEDI.exe").Trim());
    }
}
