/*
 * xUnit tests that call Program.Main with each tweak name, then read the registry to check what
 * the tweak wrote and that reverse removes or resets it. They act on the real ClassesRoot and
 * LocalMachine hives. The telemetry test also starts the tool in a child process through sh and
 * mono.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Win_10_Tweaker
{
    public class TweakTests
    {
        [Fact]
        public void CreateCmdAndReverse()
        {
            Program.Main(new[] { "DesktopCreateCMD" });
            Assert.Equal("New.bat", Registry.ClassesRoot.OpenSubKey(@".cmd\ShellNew").GetValue("FileName"));
            Program.Main(new[] { "DesktopCreateCMD", "reverse" });
            // Reversing a second time, after the key is already gone, must not throw.
            Program.Main(new[] { "DesktopCreateCMD", "reverse" });
            Assert.Null(Registry.ClassesRoot.OpenSubKey(@".cmd\ShellNew"));
        }

        [Fact]
        public void CreateRegAndReverse()
        {
            Program.Main(new[] { "DesktopCreateREG" });
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(@".reg\ShellNew");
            Assert.Equal(@"@%SystemRoot%\system32\notepad.exe,-470", key.GetValue("ItemName"));
            // NullFile must exist as an empty string value, not merely be absent.
            Assert.Equal("", key.GetValue("NullFile"));
            Program.Main(new[] { "DesktopCreateREG", "reverse" });
            Assert.Null(Registry.ClassesRoot.OpenSubKey(@".reg\ShellNew"));
        }

        [Fact]
        public void RemoveTelemetryRunsScAndReverse()
        {
            // The stubs directory is put first on PATH so the tool's process launches resolve
            // there; only stdout is checked, not the exit code.
            ProcessStartInfo info = new ProcessStartInfo("sh", "-c 'PATH=../../../../stubs:$PATH mono Win_10_Tweaker.exe RemoveTelemetry'");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            string output = Process.Start(info).StandardOutput.ReadToEnd();
            // Exactly four lines, each an sc stop or delete of either service; the pattern does
            // not require every pair to appear.
            Assert.Matches("^(cmd.exe /c sc (stop|delete) (DiagTrack|dmwappushservice)\n){4}$", output);
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\DataCollection");
            Assert.Equal(0, key.GetValue("AllowTelemetry"));
            Program.Main(new[] { "RemoveTelemetry", "reverse" });
            Assert.Equal(1, key.GetValue("AllowTelemetry"));
        }

        [Fact]
        public void NoOrUnknownNamePrintsUsage()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Program.Main(new string[0]);
            Program.Main(new[] { "Program" });
            // Both the empty array and the unknown name "Program" reach default, giving one usage
            // line each.
            Assert.Matches("^(Usage: .*\n){2}$", output.ToString());
        }
    }
}
