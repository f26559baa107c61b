/*
 * Launches an external program, by default TouchWinService.exe, with the given arguments and can
 * wait for it to end. Launches are serialised through a named mutex. SetExe replaces the file name
 * used by later calls.
 */
using System.Diagnostics;
using System.Threading;

namespace TouchWinConfig
{
    static class TWinExecute
    {
        static string exe = "TouchWinService.exe";
        public static void SetExe(string arg)
        {
        	exe = arg;
        }

        static Mutex m_rMutex = null;
        public static bool Run(ProcessWindowStyle winStyle, string args, bool tillExit, int time)
        {
            bool rtnVal = true;
            
            bool bCreateNew = false;
            // The mutex is created lazily on first use and is named, so runs from other processes
            // that use the same name also wait on it.
            if (m_rMutex == null)
            	m_rMutex = new Mutex(false, "RunMutex", out bCreateNew);
            if (m_rMutex == null)
            	return false;
            
            m_rMutex.WaitOne();
            try
            {
                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.CreateNoWindow = true;
                pInfo.UseShellExecute = false;
                pInfo.FileName = exe;

                pInfo.WindowStyle = winStyle;
                pInfo.Arguments = args;

                // Disposed on every path, so no process handle is kept after the call.
                using (Process proc = Process.Start(pInfo))
                {
                    if (tillExit)
                    {
                        // A time of 0 waits without limit. Otherwise time is in milliseconds, and
                        // a child still running after it is killed and false is returned.
                        if (time == 0)
                        {
                            proc.WaitForExit();
                        }
                        else
                        {
                            rtnVal = proc.WaitForExit(time);
                            if(!rtnVal)
                            {
                            	proc.Kill();
                            }
                        }
                    }
                }
            }
            catch
            {
                // A failed start or kill lands here, and the mutex is still released below.
                rtnVal = false;
            }
            m_rMutex.ReleaseMutex();
            return rtnVal;

        }
    }
}
