/*
 * Reads a string value from the Windows registry through direct advapi32 calls, which allows
 * choosing the 32-bit or 64-bit registry view. The two convenience methods forward to the
 * four-argument GetRegKey64 with the matching WOW64 flag. That method opens the key for querying
 * in that view, reads the value into a fixed buffer, and closes the handle in a finally block.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

namespace QuoteSys.Helper_Classes
{
    public class RegistryHelper
    {
        public enum RegSAM
        {
            QueryValue = 0x0001,
            SetValue = 0x0002,
            CreateSubKey = 0x0004,
            EnumerateSubKeys = 0x0008,
            Notify = 0x0010,
            CreateLink = 0x0020,
            WOW64_32Key = 0x0200,
            /// <summary>
            /// The WOW64 flags select which registry view the key is opened in, whether the process
            /// itself is 32- or 64-bit.
            /// </summary>
            WOW64_64Key = 0x0100,
            WOW64_Res = 0x0300,
            Read = 0x00020019,
            Write = 0x00020006,
            Execute = 0x00020019,
            AllAccess = 0x000f003f
        }
        // hives
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);

        // Reg Functions
        [DllImport("Advapi32.dll")]
        static extern uint RegOpenKeyEx(UIntPtr hKey, string lpSubKey, uint ulOptions, int samDesired, out IntPtr phkResult);
        [DllImport("Advapi32.dll")]
        static extern uint RegCloseKey(IntPtr hKey);
        [DllImport("advapi32.dll")]
        public static extern int RegQueryValueEx(IntPtr hKey, string lpValueName, int lpReserved, ref uint lpType, System.Text.StringBuilder lpData, ref uint lpcbData);

        public static string GetRegKey64(UIntPtr inHive, String inKeyName, String inPropertyName)
        {
            return GetRegKey64(inHive, inKeyName, RegSAM.WOW64_64Key, inPropertyName);
        }

        /// <summary>
        /// Although it calls the method named GetRegKey64, this reads the 32-bit view because it
        /// passes WOW64_32Key.
        /// </summary>
        public static string GetRegKey32(UIntPtr inHive, String inKeyName, String inPropertyName)
        {
            return GetRegKey64(inHive, inKeyName, RegSAM.WOW64_32Key, inPropertyName);
        }
        //inHive should be eg: HKEY_LOCAL_MACHINE
        public static string GetRegKey64(UIntPtr inHive, String inKeyName, RegSAM in32or64key, String inPropertyName)
        {
            IntPtr hkey = IntPtr.Zero;
            try
            {
                uint lResult = RegOpenKeyEx(inHive, inKeyName, 0, (int)RegSAM.QueryValue | (int)in32or64key, out hkey);
                // Any nonzero status, such as a missing key or denied access, returns null without
                // querying.
                if (0 != lResult)
                {
                    return null;
                }
                uint lpType = 0;
                // The call is told the buffer holds 1024 units, matching the StringBuilder
                // capacity; its return status is ignored, and the result is whatever text the
                // buffer holds afterward.
                uint lpcbData = 1024;
                StringBuilder valueBuffer = new StringBuilder(1024);
                RegQueryValueEx(hkey, inPropertyName, 0, ref lpType, valueBuffer, ref lpcbData);
                return valueBuffer.ToString();
            }
            finally
            {
                // The handle is closed only if one was opened, since hkey stays zero when the open
                // fails.
                if (IntPtr.Zero != hkey) RegCloseKey(hkey);
            }
        }
    }
}
