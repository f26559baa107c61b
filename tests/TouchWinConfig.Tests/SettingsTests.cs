/*
 * Checks how the settings window reads and writes data/Config.xml: the advanced dialog, Apply,
 * Default, a start without the file, and numbers that must read back the same under any culture.
 * Values are set with Workdir.Set before the frame starts. They are read back with Get, either
 * inside the frame body or after RunFrame has returned.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TouchWinConfig.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AdvancedSettingShowsTheFileAndSavesOnlyOnDone()
        {
            using (Workdir dir = new Workdir())
            {
                // A delay other than the default, so the dialog's reading of it can be checked.
                dir.Set(Workdir.CONFIG, "CONFIG/MSRCLICKDELAY", "1500");
                Ui.RunFrame(frm =>
                {
                    // A snapshot of the file, to show that Cancel writes nothing even after a port
                    // edit.
                    string before = File.ReadAllText(Workdir.CONFIG);
                    Ui.WhenForm<AdvancedDlg>(dlg =>
                    {
                        Ui.Find<TextBox>(dlg, "Txb_TcpPort").Text = "3100";
                        Ui.Find<Button>(dlg, "Btn_Cancel").PerformClick();
                    });
                    Ui.Find<Button>(frm, "Btn_Advanced").PerformClick();
                    Assert.Equal(before, File.ReadAllText(Workdir.CONFIG));

                    Ui.WhenForm<AdvancedDlg>(dlg =>
                    {
                        // The track bar shows the delay in hundreds of milliseconds: 1500 ms reads
                        // as 15, and 12 is stored as 1200.
                        Assert.Equal(15, Ui.Find<TrackBar>(dlg, "TraceBar_RClickDelay").Value);
                        // The range 0.03 in the file shows as 3 on the track bar.
                        Assert.Equal(3, Ui.Find<TrackBar>(dlg, "TraceBar_DClickRange").Value);
                        Assert.Equal("3000", Ui.Find<TextBox>(dlg, "Txb_TcpPort").Text);
                        Ui.Find<TrackBar>(dlg, "TraceBar_RClickDelay").Value = 12;
                        Ui.Find<TextBox>(dlg, "Txb_TcpPort").Text = "3100";
                        Ui.Find<Button>(dlg, "Btn_Save").PerformClick();
                    });
                    Ui.Find<Button>(frm, "Btn_Advanced").PerformClick();
                });
                // Read after RunFrame, once Save has written the file.
                Assert.Equal("1200", dir.Get(Workdir.CONFIG, "CONFIG/MSRCLICKDELAY"));
                Assert.Equal("3100", dir.Get(Workdir.CONFIG, "CONFIG/TUIOTCPPORT"));
                Assert.Equal("0.03", dir.Get(Workdir.CONFIG, "CONFIG/MSRDCLICKRANGE"));
            }
        }

        [Fact]
        public void ApplySavesTheChosenMode()
        {
            using (Workdir dir = new Workdir())
            {
                Ui.RunFrame(frm =>
                {
                    Button apply = Ui.Find<Button>(frm, "Btn_Apply");
                    // Apply stays disabled until a mode changes, and is disabled again once Apply
                    // has saved.
                    Assert.False(apply.Enabled);
                    Ui.Find<RadioButton>(frm, "RdioBtn_XPMode").Checked = true;
                    Assert.True(apply.Enabled);
                    apply.PerformClick();
                    Assert.False(apply.Enabled);
                    // Choosing XP mode stores WIN7MODE False and MSSIMULATOR True.
                    Assert.Equal("False", dir.Get(Workdir.CONFIG, "CONFIG/WIN7MODE"));
                    Assert.Equal("True", dir.Get(Workdir.CONFIG, "CONFIG/MSSIMULATOR"));
                });
            }
        }

        [Fact]
        public void DefaultSettingWritesTheDefaults()
        {
            using (Workdir dir = new Workdir())
            {
                // Values other than the defaults, so that each reset can be seen.
                dir.Set(Workdir.CONFIG, "CONFIG/CALRENABLE", "True");
                dir.Set(Workdir.CONFIG, "CONFIG/MSRCLICKDELAY", "1500");
                dir.Set(Workdir.CONFIG, "CONFIG/TUIOTCPPORT", "3100");
                string text = null;
                Ui.RunFrame(frm =>
                {
                    // The confirmation box is answered with the default OK.
                    Ui.Message(t => text = t);
                    Ui.Find<Button>(frm, "Btn_Default").PerformClick();
                });
                Assert.Equal("Recover setting to default?", text);
                Assert.Equal("False", dir.Get(Workdir.CONFIG, "CONFIG/CALRENABLE"));
                Assert.Equal("2000", dir.Get(Workdir.CONFIG, "CONFIG/MSRCLICKDELAY"));
                Assert.Equal("3000", dir.Get(Workdir.CONFIG, "CONFIG/TUIOTCPPORT"));
            }
        }

        [Fact]
        public void StartFailsWithoutConfig()
        {
            using (new Workdir())
            {
                // Without Config.xml, the start fails with the message that FailedStart returns.
                File.Delete(Workdir.CONFIG);
                Assert.Equal("Loading Config.xml failed!", Ui.FailedStart());
            }
        }

        [Fact]
        public void ConfigNumbersAndPointsReadBackUnderAnyCulture()
        {
            using (Workdir dir = new Workdir())
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // de-DE writes decimals with a comma, so 0.03 must still be read and written with
                // a point.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    TWinFramework touchWin = new TWinFramework();
                    Assert.True(touchWin.LoadConfig(Workdir.CONFIG));
                    Assert.Equal(0.03f, touchWin.m_config.msRDClickRange);
                    // A negative coordinate is included, so the sign must also survive the save
                    // and reload.
                    Point[] points = { new Point(160, 128), new Point(-3, 131) };
                    touchWin.m_config.recordFixed = points;
                    touchWin.SaveConfig(Workdir.CONFIG);
                    Assert.Equal("0.03", dir.Get(Workdir.CONFIG, "CONFIG/MSRDCLICKRANGE"));

                    TWinFramework loaded = new TWinFramework();
                    Assert.True(loaded.LoadConfig(Workdir.CONFIG));
                    Assert.Equal(points, loaded.m_config.recordFixed);
                }
                finally
                {
                    // Restores the thread's culture for later tests, even when an assertion fails.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }
    }
}
