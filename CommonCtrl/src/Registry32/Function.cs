using System;
using System.Text;
using PInvoke;

namespace Registry32
{
    public static class Function
    {
        private const int REG_SZ = 1;
        private const int REG_EXPAND_SZ = 2;

        /// <summary>
        /// Reads a value of an open key. A string value comes back as string; any other kind comes
        /// back as its raw bytes.
        /// </summary>
        public static object RegQueryValue(IntPtr hKey, string name)
        {
            int type;
            int size = 0;
            int nRet = PInvoke_Advapi32.RegQueryValueEx(hKey, name, IntPtr.Zero, out type, null, ref size);
            if (nRet != PInvoke_Advapi32.ERROR_SUCCESS)
            {
                throw new System.ComponentModel.Win32Exception(nRet);
            }

            byte[] data = new byte[size];
            nRet = PInvoke_Advapi32.RegQueryValueEx(hKey, name, IntPtr.Zero, out type, data, ref size);
            if (nRet != PInvoke_Advapi32.ERROR_SUCCESS)
            {
                throw new System.ComponentModel.Win32Exception(nRet);
            }

            if (type == REG_SZ || type == REG_EXPAND_SZ)
            {
                return Encoding.Unicode.GetString(data, 0, size).TrimEnd('\0');
            }
            return data;
        }
    }
}
