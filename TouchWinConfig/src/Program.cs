using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using PInvoke;
using Registry32;
using Common_Ctrl;

namespace TouchWinConfig
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string szVer;
            string szKeyVer = "Software\\Microsoft\\Windows\\CurrentVersion\\VelriTix\\TouchWin\\Version";
            IntPtr ptrHKEY = IntPtr.Zero;

            try
            {
                // A failed open throws into the catch below, so a missing key and a failed read
                // both leave the version at 1.0.0.0.
                if (PInvoke_Advapi32.RegOpenKeyEx(PInvoke_Advapi32.HKEY_LOCAL_MACHINE, szKeyVer, 0, 0x20219, out ptrHKEY) == PInvoke_Advapi32.ERROR_SUCCESS)
                {
                    try
                    {
                        szVer = (string)Registry32.Function.RegQueryValue(ptrHKEY, "value");
                    }
                    finally
                    {
                        // The key is closed even when the read or the cast to string throws.
                        PInvoke_Advapi32.RegCloseKey(ptrHKEY);
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                szVer = "1.0.0.0";
            }

            //应用程序的根目录为当前工作目录
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);

            bool bCreatedNew = false;
            // The mutex is named, so a second launch gets bCreatedNew false while the first
            // instance still holds it.
            Mutex mtx = new Mutex(true, "TouchWin_ConfigMutex", out bCreatedNew);

            Language.Initial();

            if (bCreatedNew)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                while (true)
                {
                    Frame frm = new Frame(szVer);
                    Application.Run(frm);
                    frm.Dispose();
                    if (AppInfo.g_reload == false)
                    {
                        break;
                    }
                    // The flag is cleared before rebuilding, so the new form loops again only if
                    // the flag is set once more during its run.
                    AppInfo.g_reload = false;
                }
                mtx.ReleaseMutex();
            }
            else//进程已经启动，本实例必须退出，但在退出前将程序窗口还原
            {
                // For example, C:\App\Config.exe with startup path C:\App gives config.exe and
                // then config, the bare name that GetProcessesByName takes.
                string exeName = Application.ExecutablePath.Replace(Application.StartupPath + "\\", "");
                exeName = exeName.ToLower();
                exeName = exeName.Replace(".exe", "");

                Process[] processes = Process.GetProcessesByName(exeName);
                foreach (Process p in processes)
                {
                    string[] szFrmName = new string[2];
                    szFrmName[0] = AppInfo.g_szFrmName_CN + " - " + szVer;
                    szFrmName[1] = AppInfo.g_szFrmName_EN + " - " + szVer;

                    string szTitle = Language.GetLaugText(szFrmName);

                    // FindWindow needs the exact full title, so both the language choice and the
                    // version suffix must match the open window.
                    IntPtr hWnd = PInvoke_User32.FindWindow(null, szTitle);
                    if (hWnd != IntPtr.Zero)
                    {
                        PInvoke_User32.ShowWindow(hWnd, PInvoke_User32.SW_SHOW);
                        PInvoke_User32.SetForegroundWindow(hWnd);
                    }
                }
            }
            Application.ExitThread();
            Application.Exit();

        }
    }
}
