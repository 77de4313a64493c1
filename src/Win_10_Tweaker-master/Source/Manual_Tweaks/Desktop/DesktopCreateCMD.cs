/*
 * Adds or removes the .cmd item in Explorer's New menu through its ShellNew registry key.
 */
using Microsoft.Win32;

namespace Win_10_Tweaker
{
    class DesktopCreateCMD
    {
        public static void result()
        {
            RegistryKey key = Registry.ClassesRoot.CreateSubKey(@".cmd\ShellNew");
            key.SetValue("FileName", "New.bat");
            key.Close();
        }

        public static void reverse()
        {
            try
            {
                // Deletes the whole subkey, and any error, such as the key being absent, is
                // swallowed.
                Registry.ClassesRoot.DeleteSubKeyTree(@".cmd\ShellNew");
            }
            catch { }
        }
    }
}
