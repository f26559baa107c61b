/*
 * Drives the configuration window's jobs end to end through Ui, each on its own UI thread:
 * activation, the Option dialog, mode switching, the website link, the updater, the tray icon, and
 * Done or Cancel. Each test works in a fresh Workdir, so every XML value it reads back with Get
 * starts from the copied originals and is deleted on Dispose. Handlers for dialogs and message
 * boxes are registered with WhenForm or Message before the click that opens them. The modal loop
 * blocks that click, and the handlers run from timers inside that loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TouchWinConfig.Tests
{
    public class JobsTests
    {
        [Fact]
        public void ActivationIsRefusedAndTheTrialStays()
        {
            using (Workdir dir = new Workdir())
            {
                Ui.RunFrame(frm =>
                {
                    TextBox active = Ui.Find<TextBox>(frm, "Txb_Active");
                    // Holds the Active field's text as first shown, with the device still in
                    // trial; after the refused activation the same text must come back.
                    string trial = active.Text;
                    Ui.WhenForm<Form_Active>(dlg =>
                    {
                        // The dialog shows the same product ID that Device.xml holds under
                        // INFO/PRODUCTID.
                        Assert.Equal("VTX-2150-0001", Ui.Find<TextBox>(dlg, "Txb_ID").Text);
                        string text = null;
                        // Registered before the click so that the box raised for an empty serial
                        // number is caught and closed with OK; the dialog itself must stay open.
                        Ui.Message(t => text = t);
                        Ui.Find<Button>(dlg, "Btn_Active").PerformClick();
                        Assert.Equal("Please input your sn!", text);
                        Assert.True(dlg.Visible);

                        // A serial number holding a quote and a backslash, which must leave
                        // ACTIVESTATE at 0.
                        Ui.Find<TextBox>(dlg, "Txb_SN").Text = "AB\"CD\\";
                        Ui.Find<Button>(dlg, "Btn_Active").PerformClick();
                    });
                    // Opens Form_Active modally; PerformClick returns only once that dialog has
                    // closed.
                    Ui.Find<Button>(frm, "Btn_Active").PerformClick();

                    // The next refresh reads the device again.
                    active.Text = "";
                    // Handles messages until the worker's refresh fills the cleared box again,
                    // failing after 20 s.
                    Ui.Pump(() => active.Text != "");
                    Assert.Equal(trial, active.Text);
                });
                // Read after RunFrame returns, when the window and its worker have stopped.
                Assert.Equal("0", dir.Get("Device.xml", "INFO/MSG/ACTIVESTATE"));
            }
        }

        [Fact]
        public void OptionStoresAnEditedFrameSizeInTheDevice()
        {
            using (Workdir dir = new Workdir())
            {
                // No edit, an edit, then an edit that the service, gone by Done, can't store.
                string[] edits = { null, "1280", "1366" };
                // One ShowDialog result for each entry of edits, in the same order.
                DialogResult[] results = new DialogResult[edits.Length];
                Ui.Run(() =>
                {
                    for (int i = 0; i < edits.Length; i++)
                    {
                        string edit = edits[i];
                        Ui.WhenForm<Option>(dlg =>
                        {
                            // The dialog first shows 1920; once the 1280 edit is stored, the third
                            // run opens with 1280.
                            Assert.Equal(edit == "1366" ? "1280" : "1920", Ui.Find<TextBox>(dlg, "Txb_RvFramex").Text);
                            if (edit != null)
                            {
                                Ui.Find<TextBox>(dlg, "Txb_RvFramex").Text = edit;
                            }
                            if (edit == "1366")
                            {
                                File.Delete("TouchWinService.exe");
                            }
                            Ui.Find<Button>(dlg, "Btn_Save").PerformClick();
                        });
                        // ShowDialog runs a modal loop in which the WhenForm timer fires and
                        // presses Save.
                        results[i] = new Option().ShowDialog();
                    }
                });
                // No for the unedited run and for the failed save; Yes only for the stored 1280.
                Assert.Equal(new[] { DialogResult.No, DialogResult.Yes, DialogResult.No }, results);
                Assert.Equal("1280", dir.Get("Device.xml", "INFO/PVINFO/RVFRAMEX"));
                // The height was never edited, so it keeps 1080.
                Assert.Equal("1080", dir.Get("Device.xml", "INFO/PVINFO/RVFRAMEY"));
            }
        }

        [Fact]
        public void SwitchModeSetsSoftwareModeAndReloads()
        {
            using (Workdir dir = new Workdir())
            {
                bool bClosed = false;
                try
                {
                    Ui.RunFrame(frm =>
                    {
                        // The confirmation box is answered with Yes.
                        Ui.Message(t => { }, DialogResult.Yes);
                        // The handler is private, so it is called by reflection.
                        Ui.Call(frm, "Btn_SwitchMode_Click", null, EventArgs.Empty);
                        // A disposed frame shows that the handler closed the window by itself.
                        bClosed = frm.IsDisposed;
                    });
                    Assert.True(bClosed);
                    // g_reload is static, so the finally block resets it for the tests that
                    // follow.
                    Assert.True(AppInfo.g_reload);
                    Assert.Equal("3", dir.Get("Device.xml", "INFO/TOUCHWINMODE"));
                }
                finally
                {
                    AppInfo.g_reload = false;
                }
            }
        }

        [Fact]
        public void WebsiteLinkOpensTheBrowser()
        {
            using (new Workdir())
            {
                // Output from child processes reaches the captured file; the capture waits up to
                // 10 s for the text "velritix".
                string printed = Ui.CaptureStdout(() => Ui.RunFrame(frm =>
                {
                    LinkLabel link = Ui.Find<LinkLabel>(frm, "linkLabel1");
                    // Calling OnLinkClicked by reflection raises LinkClicked, as a real click on
                    // the first link would.
                    Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                }), "velritix");
                Assert.Contains("iexplore: http://www.velritix.example", printed);
            }
        }

        [Fact]
        public void UpdateStartsTheUpdater()
        {
            using (new Workdir())
            {
                string shown = null;
                string printed = Ui.CaptureStdout(() => Ui.RunFrame(frm =>
                {
                    Ui.Message(text => shown = text);
                    Ui.Call(frm, "Btn_Update_Click", null, EventArgs.Empty);
                }), "TouchWinUpdate");
                Assert.Contains("TouchWinUpdate: started", printed);
                // Null means that no message box opened while the frame ran.
                Assert.Null(shown);
            }
        }

        [Fact]
        public void TrayIconTogglesTheWindowOnlyBetweenLoadAndExit()
        {
            using (new Workdir())
            {
                Ui.Run(() =>
                {
                    // This Frame never goes through Application.Run, so it never loads; a tray
                    // click must leave it hidden.
                    Frame unloaded = new Frame("1.0.0.0");
                    ClickTray(unloaded);
                    Assert.False(unloaded.Visible);
                    unloaded.Dispose();
                });
                Ui.RunFrame(frm =>
                {
                    // On a loaded frame, the first click hides the window and the second shows it
                    // again.
                    ClickTray(frm);
                    Assert.False(frm.Visible);
                    ClickTray(frm);
                    Assert.True(frm.Visible);

                    // After FrameExit, a tray click no longer shows the window.
                    Ui.Call(frm, "FrameExit", "", false);
                    ClickTray(frm);
                    Assert.False(frm.Visible);
                });
            }
        }

        /// <summary>
        /// Raises a single left click at 0,0 on the private NotifIcon through its OnMouseClick.
        /// </summary>
        static void ClickTray(Frame frm)
        {
            Ui.Call(Ui.Field(frm, "NotifIcon"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        [Fact]
        public void DoneAppliesAPendingModeAndCancelCloses()
        {
            using (Workdir dir = new Workdir())
            {
                // Done applies Mouse mode; Cancel leaves Touch mode unapplied.
                string[,] steps = { { "RdioBtn_XPMode", "Btn_Save" }, { "RdioBtn_Win7Mode", "Btn_Cancel" } };
                // The lambda runs synchronously inside RunFrame, so it reads the current i.
                for (int i = 0; i < 2; i++)
                {
                    bool bClosed = false;
                    Ui.RunFrame(frm =>
                    {
                        Ui.Find<RadioButton>(frm, steps[i, 0]).Checked = true;
                        Ui.Find<Button>(frm, steps[i, 1]).PerformClick();
                        bClosed = frm.IsDisposed;
                    });
                    Assert.True(bClosed);
                    // Both rounds share one Workdir, so round two still sees the True that round
                    // one stored.
                    Assert.Equal("True", dir.Get(Workdir.CONFIG, "CONFIG/MSSIMULATOR"));
                }
            }
        }
    }
}
