/*
 * Adds or removes the .reg item in Explorer's New menu through its ShellNew registry key.
 */
using Microsoft.Win32;

namespace Win_10_Tweaker
{
    class DesktopCreateREG
    {
        public static void result()
        {
            RegistryKey key = Registry.ClassesRoot.CreateSubKey(@".reg\ShellNew");
            // Takes the menu label from a string resource in notepad.exe.
            key.SetValue("ItemName", @"@%SystemRoot%\system32\notepad.exe,-470");
            // An empty NullFile value makes each new item an empty file.
            key.SetValue("NullFile", "");
            key.Close();
        }

        public static void reverse()
        {
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree(@".reg\ShellNew");
            }
            catch { }
        }
    }
}
