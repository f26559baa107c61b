using System;
using System.Runtime.InteropServices;

namespace PInvoke
{
    /// <summary>
    /// Window functions of user32.dll, used to bring the running instance to the front.
    /// </summary>
    public static class PInvoke_User32
    {
        public const int SW_SHOW = 5;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
