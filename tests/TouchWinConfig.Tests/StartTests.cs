/*
 * Checks the window's start from the copied Device.xml and Config.xml: the fields shown for a
 * device in hardware mode, the messages for a missing service and for newer firmware, a close
 * without any message, the timed kill in TWinExecute.Run, and XMLInfo's handling of a path that
 * matches no node.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TouchWinConfig.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheDeviceInHardwareMode()
        {
            using (Workdir dir = new Workdir())
            {
                // 4000 minutes are 2 days and 18 hours.
                dir.Set("Device.xml", "INFO/MSG/TIMELEFT", "4000");
                string[] names = { "Txb_ProID", "Txb_Touches", "Txb_LCDType", "Txb_Firmware", "Txb_DevState", "Txb_DeviceDef", "Txb_Active" };
                string[] shown = null;
                Ui.RunFrame(frm => shown = names.Select(name => Ui.Find<TextBox>(frm, name).Text).ToArray());
                // Only whole days are shown, so 4000 minutes read as 2days.
                string[] expected = { "VTX-2150-0001", "10", "21.5 inches", "15.0", "Inserted", "Hardware mode", "Unactivated(Trial),2days left" };
                Assert.Equal(expected, shown);
            }
        }

        [Fact]
        public void StartFailsWithoutServiceAndOnNewFirmware()
        {
            // Workdir(false) copies only Message.xml and Config.xml, leaving out the service and
            // Device.xml.
            using (new Workdir(false))
            {
                Assert.Equal("Device undetected,Please insert device!", Ui.FailedStart());
            }
            using (Workdir dir = new Workdir())
            {
                // A firmware value of 20 is shown as 2.0 in the refusal message.
                dir.Set("Device.xml", "INFO/FIRMWAREVERN", "20");
                Assert.Equal("Device not supported firmware-2.0 or above,Download the the new version!", Ui.FailedStart());
            }
        }

        [Fact]
        public void StartWithoutDeviceClosesWithoutMessage()
        {
            using (Workdir dir = new Workdir())
            {
                dir.Set("Device.xml", "INFO/TOUCHWINMODE", "0");
                // TOUCHWINMODE 0 makes the window close without a message, within 30 s.
                Assert.Null(Ui.FailedStart(30));
            }
        }

        [Fact]
        public void RunKillsTheProcessThatOutlivesItsTime()
        {
            TWinExecute.SetExe("sleep");
            // Runs "sleep 37.25" with a 300 ms bound; Run returns false and the process must then
            // be gone.
            Assert.False(TWinExecute.Run(ProcessWindowStyle.Hidden, "37.25", true, 300));
            Thread.Sleep(300);
            // Scans /proc command lines, whose arguments are NUL-separated; entries of processes
            // that ended and can no longer be read count as no match.
            bool bAlive = Directory.GetDirectories("/proc").Any(proc =>
            {
                try
                {
                    return File.ReadAllText(proc + "/cmdline") == "sleep\u000037.25\u0000";
                }
                catch (IOException)
                {
                    return false;
                }
            });
            Assert.False(bAlive);
        }

        [Fact]
        public void MissingNodeReadsEmptyAndWritesNothing()
        {
            using (new Workdir())
            {
                XMLInfo.Load("Device.xml");
                // A colon-separated path that matches no node reads as an empty string.
                Assert.Equal("", XMLInfo.GetInfo("INFO:NOPE:PRODUCTID"));
                XMLInfo.SetInfo("INFO:NOPE:PRODUCTID", "changed");
                // The failed SetInfo left the existing values unchanged.
                Assert.Equal("VTX-2150-0001", XMLInfo.GetInfo("INFO:PRODUCTID"));
                Assert.Equal("43200", XMLInfo.GetInfo("INFO:MSG:TIMELEFT"));
            }
        }
    }
}
