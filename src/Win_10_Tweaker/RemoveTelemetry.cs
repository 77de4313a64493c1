/*
 * Stops and deletes two Windows services through hidden cmd.exe calls, then sets the
 * AllowTelemetry policy value to 0 under HKLM; reverse only sets that value back to 1.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace Win_10_Tweaker
{
    class RemoveTelemetry
    {
        public static void result()
        {

            string[] commands = {
        "sc stop DiagTrack",
        "sc stop dmwappushservice",
        "sc delete DiagTrack",
        "sc delete dmwappushservice"
        };
            foreach (string command in commands)
            {
                try
                {
                    ProcessStartInfo processInfo = new ProcessStartInfo()
                    {
                        FileName = "cmd.exe",
                        Arguments = String.Format("/c \"{0}\"", command),
                        WindowStyle = ProcessWindowStyle.Hidden
                    };

                    // Process.Start does not wait, so the sc commands may overlap and can still be
                    // running when the registry write below happens.
                    Process.Start(processInfo);
                }
                catch
                {

                }
            }

            // CreateSubKey opens the key or creates it if absent.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\DataCollection");
            key.SetValue("AllowTelemetry", 0);
            key.Close();
        }

        public static void reverse()
        {
            // Leaves the services deleted.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\DataCollection");
            key.SetValue("AllowTelemetry", 1);
            key.Close();
        }
    }
}
