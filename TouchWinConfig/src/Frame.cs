/*
 * Runs the Windows Forms settings window for a touch device. Every device or service action is a
 * hidden run of TouchWinService.exe with a command-line switch, and device details are read back
 * by reloading data/Message.xml. On load it runs three device commands, refuses firmware values of
 * 20 or above, loads data/Config.xml, then starts an 800 ms UI timer and a background worker
 * thread. The worker runs a batch of device commands and raises m_infoSyn; the next timer tick
 * reads the XML, fills the read-only fields and lowers the flag again. Setting buttons write the
 * shared config object, save it, rerun a device command and signal a named kernel event. FrameExit
 * is the one shutdown path for both threads.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;


using System.ServiceProcess;

using Common_Ctrl;

namespace TouchWinConfig
{
    /// <summary>
    /// Main window. Nearly every handler works through m_touchWin: its m_touchWinMode chooses
    /// between the hardware and software layouts, and its m_config holds the settings that are
    /// written to data/Config.xml.
    /// </summary>
    public class Frame : Form
    {
        // Constant
        private const long ERROR_FILE_NOT_FOUND = 2;


        // TWin object
        private TWinFramework m_touchWin = new TWinFramework();

        /// <summary>
        /// Set by Initial only after LoadSetting has filled the radio buttons. Until then,
        /// CheckedChanged does not enable Apply and tray-icon clicks are ignored.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// FrameExit clears this as its first step, so tray clicks do nothing once shutdown has
        /// begun. Nothing in this class sets it back to true.
        /// </summary>
        private bool m_notifEnable = true;
        /// <summary>
        /// Set by Btn_Default_Click. The next ApplySetting then runs device command 10 one extra
        /// time and clears the flag.
        /// </summary>
        private bool m_calrReset  = false;

        // Version unmber
        private string m_version = "1.0.0.0";

        // Service name
        private string m_szSrvName = "TouchWinService";
        /// <summary>
        /// The event is opened, not created, by LoadEvents. Under the Win32 OpenEvent rules,
        /// opening succeeds only once another process has created an event with this name in the
        /// Global namespace.
        /// </summary>
        private string m_szSrvConfigEventName = "Global\\TouchWin_Config_Event";
        /// <summary>
        /// IntPtr.Zero means no handle is held. Timer ticks open the handle while the service is
        /// Running and close it when the service is Stopped or missing; uninstalling and closing
        /// the form also release it. Calibration in software mode refuses to run while it is zero.
        /// </summary>
        private IntPtr m_hSrvConfigEvent = IntPtr.Zero;

        /// <summary>
        /// Hand-off flag between the worker and the timer. The worker sets it after its commands
        /// succeed and skips its work while it is true. ProTimer_Tick reads Message.xml only while
        /// it is true, then clears it, which lets the worker run a new batch.
        /// </summary>
        private bool m_infoSyn = false;
        /// <summary>
        /// FrameExit sets this on the UI thread just before Join. The worker checks it after each
        /// pass and returns, and FrameExit then resets it to false.
        /// </summary>
        private bool m_closeSyn = false;
        /// <summary>
        /// Stays null if MainFrm_Load fails before starting the worker, and FrameExit then skips
        /// the Join.
        /// </summary>
        private Thread m_infoQuery = null;

        /// <summary>
        /// Held by the one FrameExit under way, which can be entered both from the worker thread
        /// and from UI handlers.
        /// </summary>
        private object exitObject = new object();

        /// <summary>
        /// Created lazily by FrameExit. It wraps FrameCmdCall so that the worker thread can Invoke
        /// commands on the UI thread.
        /// </summary>
        private DeleSetCtrl DeleFrame;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="version">Version number</param>
        public Frame(string version)
        {
            // Used only by InitialLang, which adds it to the title bar text.
            m_version = version;
            InitializeComponent();
        }

        /// <summary>
        /// Executed when frame was loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Any exception in this sequence, including a value that int.Parse cannot read, ends
            // in FrameExit with its message shown.
            try
            {
                // As everywhere in this class, SetExe is called before the Run calls that follow
                // it.
                TWinExecute.SetExe("TouchWinService.exe");

                //  检查设备在线
                {
                    // Every message in this class fills slot 0 of the shared AppInfo.g_langAry
                    // with Chinese text and slot 1 with English text, then passes the whole array
                    // to Language.GetLaugText.
                    AppInfo.g_langAry[0] = "未发现设备,请插入设备!";
                    AppInfo.g_langAry[1] = "Device undetected,Please insert device!";
                    // Commands 3, 6 and 9 run in that order, and each waits up to
                    // AppInfo.g_echoTime. The first false result throws the device-missing message
                    // and skips the rest.
                    if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                        3, true, AppInfo.g_echoTime))
                    {
                        throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                    }
                }
                //  检查设备在线
                {
                    AppInfo.g_langAry[0] = "未发现设备,请插入设备!";
                    AppInfo.g_langAry[1] = "Device undetected,Please insert device!";
                    if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                        6, true, AppInfo.g_echoTime))
                    {
                        throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                    }
                }
                //  检查设备在线
                {
                    AppInfo.g_langAry[0] = "未发现设备,请插入设备!";
                    AppInfo.g_langAry[1] = "Device undetected,Please insert device!";
                    if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                        9, true, AppInfo.g_echoTime))
                    {
                        throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                    }
                }
                // Read firmware version
                XMLInfo.Load("data/Message.xml");
                // Message.xml is read after the commands above have run. The firmware value is
                // compared as an integer, so 19 passes and 20 is refused. Txb_Firmware later shows
                // the same value with ".0" appended, so 12 appears as "12.0".
                int iFirmWareVer = int.Parse(XMLInfo.GetInfo("INFO:FIRMWAREVERN"));
                if (iFirmWareVer >= 20)
                {
                    AppInfo.g_langAry[0] = "不支持2.0以上芯片,请下载支持最新的版本!";
                    AppInfo.g_langAry[1] = "Device not supported firmware-2.0 or above,Download the the new version!";
                    throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                }

                // TouchWin Mode
                m_touchWin.m_touchWinMode = int.Parse(XMLInfo.GetInfo("INFO:TOUCHWINMODE"));

               


                // Check device in online; with no device it has closed the window, so stop loading
                CheckDevice();
                // When the mode is 0, CheckDevice has already run FrameExit, which closed the form
                // without a message. Returning here keeps the rest of setup off a closed form.
                if (IsDisposed)
                {
                    return;
                }

                // Read configuration file
                if(!m_touchWin.LoadConfig("data/Config.xml"))
                {
                    // A false result from LoadConfig throws, and the catch below closes the window
                    // with this text.
                    AppInfo.g_langAry[0] = "无法找到配置文件!";
                    AppInfo.g_langAry[1] = "Loading Config.xml failed!";
                    throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                }

                // Show windows
                Visible = true;

                // Initial loads the settings, sets m_bLoaded, starts the timer and builds the
                // texts. InitialUI may throw in the hardware modes, and the worker then never
                // starts.
                Initial();

                // The timer only consumes data once this worker has set m_infoSyn, so the device
                // fields stay empty until the first batch of commands succeeds.
                m_infoQuery = new Thread(new ThreadStart(this.InfoQuery));
                // As a background thread, it does not keep the process running after the form
                // closes.
                m_infoQuery.IsBackground = true;
                m_infoQuery.Start();

                // Runs last, so the buttons it hides stay hidden in every mode. InitialUI and the
                // timer change only the Enabled state of the service buttons, not their
                // visibility.
                DisableAdminFunctions();
            }
            catch (Exception excp)
            {
                // This is the UI thread, so FrameExit hides the window, joins the worker if it was
                // started, shows the message and closes.
                FrameExit(excp.Message, true);
            }
        }

        /// <summary>
        /// Hides the update, option, switch-mode and service install and uninstall buttons. Their
        /// Click handlers stay wired up but cannot be reached while the buttons are hidden.
        /// </summary>
        private void DisableAdminFunctions()
        {
            Btn_Update.Visible = false;
            Btn_Option.Visible = false;
            Btn_SwitchMode.Visible = false;
        
            BtnSrvIns.Visible = false;
            BtnSrvUnins.Visible = false;

            Btn_Update.Visible = false;
        }

        /// <summary>
        /// It is executed when frame was closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the event handle is released here. The worker is a background thread and is not
            // joined on this path.
            CloseEvents();
        }

        /// <summary>
        /// Initial the frame
        /// </summary>
        private void Initial()
        {
            // Load setting to frame
            LoadSetting();

            // Comes after LoadSetting, so CheckedChanged events raised by loading do not enable
            // Apply. It also comes before the timer starts.
            m_bLoaded = true;

            // Device info query
            ProTimer.Start();

            // language setting
            InitialLang();

            // UI
            InitialUI();
        }

        /// <summary>
        /// Initial the frame
        /// </summary>
        private void InitialUI()
        {
            // A mode value outside the three cases changes nothing here and leaves the designer
            // visibility: device detail hidden, service state shown.
            switch (m_touchWin.m_touchWinMode)
            {
            // Hardware mode
            case (int)TouchWinMode.TOUCHWIN_MODE_ACTIVE:
            case (int)TouchWinMode.TOUCHWIN_MODE_CONFIG:
                {
                    Lab_DeviceDef.Visible = true;
                    Txb_DeviceDef.Visible = true;

                    Lab_SrvState.Visible = false;
                    Txb_SrvState.Visible = false;

                    label1.Visible = false;
                    RdioBtn_Win7Mode.Visible = false;
                    RdioBtn_XPMode.Visible = false;


                    // In the hardware modes, device command 9 runs once more. A failure throws out
                    // of InitialUI and Initial into the catch in MainFrm_Load, which closes the
                    // window.
                    if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " + 9,
                    true, AppInfo.g_echoTime))
                    {
                        AppInfo.g_langAry[0] = "初始化失败!";
                        AppInfo.g_langAry[1] = "Initialization failed!";
                        throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                    }
                }
                break;

            // Software mode
            case (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT:
                {
                    // In software mode the service-state field takes the shared spot at
                    // (3,182)/(121,182). ProTimer_Tick fills it from the service controller.
                    Lab_DeviceDef.Visible = false;
                    Txb_DeviceDef.Visible = false;

                    Lab_SrvState.Visible = true;
                    Txb_SrvState.Visible = true;
                }
                break;
            }
        }

        /// <summary>
        /// Check device in online
        /// </summary>
        private void CheckDevice()
        {
            // Check the device
            if (m_touchWin.m_touchWinMode == 0)
            {
                // Mode 0 counts as no device. This runs at load and on every timer tick that reads
                // fresh data. Because show is false, FrameExit closes the window without a message
                // box.
                AppInfo.g_langAry[0] = "未发现设备,请插入设备!";
                AppInfo.g_langAry[1] = "Device undetected,Please insert device!";
                FrameExit(Language.GetLaugText(AppInfo.g_langAry), false);
            }
        }


        /// <summary>
        /// Opens the event only when no handle is held. A zero result leaves the field at
        /// IntPtr.Zero, so the next tick with the service Running tries again.
        /// </summary>
        private void LoadEvents()
        {
            if (m_hSrvConfigEvent == IntPtr.Zero)
            {
                /* Open the service's config event */
                m_hSrvConfigEvent = PInvoke.PInvoke_Kernel32.OpenEvent(PInvoke.PInvoke_Kernel32.EVENT_ALL_ACCESS, false, m_szSrvConfigEventName);
            }
        }

        /// <summary>
        /// Does nothing when no handle is held, so repeated calls from timer ticks release the
        /// handle only once.
        /// </summary>
        private void CloseEvents()
        {
            if (m_hSrvConfigEvent != IntPtr.Zero)
            {
                PInvoke.PInvoke_Kernel32.CloseHandle(m_hSrvConfigEvent);
                m_hSrvConfigEvent = IntPtr.Zero;
            }
        }


        /// <summary>
        /// Load saved setting to frame
        /// </summary>
        private void LoadSetting()
        {
            // The two radio buttons share a group box, so checking one unchecks the other. Each
            // assignment raises CheckedChanged, which enables Apply only once m_bLoaded is true.
            RdioBtn_Win7Mode.Checked = m_touchWin.m_config.win7Mode;
            RdioBtn_XPMode.Checked = m_touchWin.m_config.msSimulator;
        }

        /// <summary>
        /// Save frame's setting to config
        /// </summary>
        private bool SaveSetting()
        {
            bool bResult = false;

            try
            {
                // Reads back the radio buttons. Because they are grouped, at most one of the two
                // flags ends up true.
                m_touchWin.m_config.win7Mode = RdioBtn_Win7Mode.Checked;
                m_touchWin.m_config.msSimulator = RdioBtn_XPMode.Checked;

                // The result is false only when an exception is thrown inside the try.
                bResult = true;
            }
            catch
            {
                bResult = false;
                m_touchWin.m_config.msRClickDelay = 200;
            }

            return bResult;
        }

        /// <summary>
        /// Initial language
        /// </summary>
        private void InitialLang()
        {
            // The title is the program name plus the version given to the constructor. With
            // version "2.1", for example, the English title ends in " - 2.1".
            AppInfo.g_langAry[0] = AppInfo.g_szFrmName_CN + " - " + m_version;
            AppInfo.g_langAry[1] = AppInfo.g_szFrmName_EN + " - " + m_version;
            Text = Language.GetLaugText(AppInfo.g_langAry);

            // Each pair overwrites the shared array before GetLaugText reads it, so the two
            // assignments and the read must stay together in this order. RdioBtn_Win7Mode keeps
            // its designer text because no line here sets it.
            AppInfo.g_langAry[0] = "更新";
            AppInfo.g_langAry[1] = "Update";
            Btn_Update.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "产品信息";
            AppInfo.g_langAry[1] = "Product Information";
            Group_ProInfo.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "产品类型 :";
            AppInfo.g_langAry[1] = "Product Type :";
            Lab_ProType.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "VelriTix触控设备";
            AppInfo.g_langAry[1] = "VelriTix Touch Device";
            Txb_ProType.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "产品ID :";
            AppInfo.g_langAry[1] = "Product ID :";
            Lab_ProID.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "芯片版本 :";
            AppInfo.g_langAry[1] = "Firmware Version :";
            Lab_Firmware.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "服务状态 :";
            AppInfo.g_langAry[1] = "Service State :";
            Lab_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "设备描述 :";
            AppInfo.g_langAry[1] = "Device Detail :";
            Lab_DeviceDef.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = " 触摸点 :";
            AppInfo.g_langAry[1] = "Touche Point(s):";
            Lab_Touches.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = " LCD类型 :";
            AppInfo.g_langAry[1] = "LCD Type :";
            Lab_LCDType.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "设备状态 :";
            AppInfo.g_langAry[1] = "Device State :";
            Lab_DevState.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "激活状态 :";
            AppInfo.g_langAry[1] = "Activate State :";
            Lab_Active.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "设置";
            AppInfo.g_langAry[1] = "Setting";
            Group_BaseSetting.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "模式";
            AppInfo.g_langAry[1] = "Mode";
            label1.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "校正";
            AppInfo.g_langAry[1] = "Calibration";
            Btn_Calibration.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "高级设置";
            AppInfo.g_langAry[1] = "Advanced Setting";
            Btn_Advanced.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "出厂设置";
            AppInfo.g_langAry[1] = "Default Setting";
            Btn_Default.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "完成";
            AppInfo.g_langAry[1] = "Done";
            Btn_Save.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "取消";
            AppInfo.g_langAry[1] = "Cancel";
            Btn_Cancel.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "应用";
            AppInfo.g_langAry[1] = "Apply";
            Btn_Apply.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "激活";
            AppInfo.g_langAry[1] = "Activate";
            Btn_Active.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "鼠标";
            AppInfo.g_langAry[1] = "Mouse";
            RdioBtn_XPMode.Text = Language.GetLaugText(AppInfo.g_langAry);
        }

        /// <summary>
        /// Install service
        /// </summary>
        /// <returns></returns>
        private bool InstallService()
        {
            // The initial true is replaced by Run's result, or by false if an exception is thrown.
            bool bResult = true;

            try
            {
                TWinExecute.SetExe("TouchWinService.exe");

                // Waits up to 20000 ms. A run that fails to start or times out returns false.
                bResult = TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/InstallAndStart", true, 
                    20000);
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Start service
        /// </summary>
        /// <returns></returns>
        private bool StartService()
        {
            // Runs /Start without waiting (false, 0). True therefore means only that no exception
            // was thrown; the real service state appears on a later timer tick.
            bool bResult = true;

            try
            {
                TWinExecute.SetExe("TouchWinService.exe");

                TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/Start", false, 0);
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Stop service
        /// </summary>
        /// <returns></returns>
        private bool StopService()
        {
            // Runs /Stop without waiting, so the result reflects only exceptions, as in
            // StartService.
            bool bResult = true;

            try
            {
                TWinExecute.SetExe("TouchWinService.exe");

                TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/Stop", false, 0);
            }
            catch
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Uninstall service
        /// </summary>
        /// <returns></returns>
        private bool UninstallService()
        {
            // Waits up to 20000 ms but ignores both the result and any exception, so the method
            // returns true in every case. The next timer ticks notice when the service is gone.
            try
            {
                TWinExecute.SetExe("TouchWinService.exe");

                TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/Uninstall", true,
                    20000);
            }
            catch
            {

            }

            // To delete service needs 1 minutes
            return true;
        }

        /// <summary>
        /// Scans ServiceController.GetServices() for an exact, case-sensitive match on the name. If
        /// none is found it returns false, with ContinuePending left in state as a placeholder.
        /// </summary>
        private bool GetServiceState(string srvName, out ServiceControllerStatus state)
        {
            bool bResult = false;
            state = ServiceControllerStatus.ContinuePending;

            ServiceController[] scServices;
            scServices = ServiceController.GetServices();
            foreach (ServiceController scTemp in scServices)
            {
                if (scTemp.ServiceName == srvName)
                {
                    bResult = true;
                    state = scTemp.Status;
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Mouse click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotifIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // The tray icon toggles the window: a visible window is hidden, and a hidden one is
            // shown and brought to the front with Activate.
            if(!m_notifEnable) return;

            // Check the frame was loaded completed
            if (!m_bLoaded) return;

            // Check the some part of frame was shown
            bool bIsShow = Visible;
            if (!bIsShow)
            {
                Show();
                Activate();
            }
            else
            {
                Hide();
            }
        }

        /// <summary>
        /// Query the information from Serivce
        /// </summary>
        private void InfoQuery()
        {
            // A local array keeps the worker's messages apart from AppInfo.g_langAry, which the UI
            // thread rewrites on every tick.
            string[] langAry = new string[10];

            // Each pass runs commands 6, 3 and 5 only when the last batch has been used up, then
            // checks the stop flag, then sleeps 4000 ms. A new batch therefore comes at most about
            // every four seconds, and only after a tick has cleared m_infoSyn.
            for(;;)
            {
                if(m_infoSyn == false)
                {
                    try
                    {
                        langAry[0] = "无法获取设备信息,请重新插入设备,再尝试!";
                        langAry[1] = "Unable to get device information,Please insert device and try again!";

                        TWinExecute.SetExe("TouchWinService.exe");

                        // Any failed command throws, and the catch below ends the worker after
                        // calling FrameExit.
                        if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                            6, true, AppInfo.g_echoTime))
                        {
                            throw new Exception(Language.GetLaugText(langAry));
                        }

                        if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                            3, true, AppInfo.g_echoTime))
                        {
                            throw new Exception(Language.GetLaugText(langAry));
                        }

                        if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                            5, true, AppInfo.g_echoTime))
                        {
                            throw new Exception(Language.GetLaugText(langAry));
                        }
                    }
                    catch (Exception excp)
                    {
                        // On this thread FrameExit uses Invoke to stop the timer, hide the window
                        // and close it. If the UI thread is already inside FrameExit and waiting
                        // in Join, TryEnter fails and returns at once, and break lets this thread
                        // end so the Join can complete.
                        FrameExit(excp.Message, true);
                        break;
                    }

                    // Update information
                    m_infoSyn = true;
                }

                // Check stop flag
                if(m_closeSyn == true)
                {
                    // The flag is checked only once per pass. A Join may therefore wait for one
                    // batch of commands plus up to the full 4000 ms sleep.
                    return;
                }

                // Sleep 
                Thread.Sleep(4000);
            }
        }

        /// <summary>
        /// Runs every 800 ms on the UI thread. The mode and service display below is refreshed on
        /// every tick; the device details further down are read only after the worker has set
        /// m_infoSyn.
        /// </summary>
        private void ProTimer_Tick(object sender, EventArgs e)
        {
            switch (m_touchWin.m_touchWinMode)
            {
                // Hardware mode
                case (int)TouchWinMode.TOUCHWIN_MODE_ACTIVE:
                case (int)TouchWinMode.TOUCHWIN_MODE_CONFIG:
                {
                    // The hardware modes show fixed text and leave the service buttons alone.
                    AppInfo.g_langAry[0] = "硬件模式";
                    AppInfo.g_langAry[1] = "Hardware mode";
                    Txb_DeviceDef.Text = Language.GetLaugText(AppInfo.g_langAry);
                }
                break;

                // Software mode
                case (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT:
                {
                    ServiceControllerStatus state = ServiceControllerStatus.ContinuePending;
                    // When the service exists, only uninstall is enabled; when it is missing, only
                    // install is enabled.
                    if (GetServiceState(m_szSrvName, out state))
                    {
                        BtnSrvIns.Enabled = false;
                        BtnSrvUnins.Enabled = true;

                        switch (state)
                        {
                            case ServiceControllerStatus.Running:
                                AppInfo.g_langAry[0] = "运行中";
                                AppInfo.g_langAry[1] = "Running";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);

                                // The event handle is opened only while the service is Running and
                                // closed when it is Stopped or missing. The pending and paused
                                // states leave the handle as it is.
                                LoadEvents();
                                break;

                            case ServiceControllerStatus.StartPending:
                                AppInfo.g_langAry[0] = "启动中";
                                AppInfo.g_langAry[1] = "StartPending";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);
                                break;

                            case ServiceControllerStatus.Paused:
                                AppInfo.g_langAry[0] = "暂停";
                                AppInfo.g_langAry[1] = "Paused";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);
                                break;

                            case ServiceControllerStatus.PausePending:
                                AppInfo.g_langAry[0] = "暂停中";
                                AppInfo.g_langAry[1] = "PausePending";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);
                                break;

                            case ServiceControllerStatus.Stopped:
                                AppInfo.g_langAry[0] = "停止";
                                AppInfo.g_langAry[1] = "Stopped";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);

                                CloseEvents();
                                break;

                            case ServiceControllerStatus.StopPending:
                                AppInfo.g_langAry[0] = "停止中";
                                AppInfo.g_langAry[1] = "StopPending";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);
                                break;

                            // Of the ServiceControllerStatus values, ContinuePending is the one
                            // that reaches this branch.
                            default:
                                AppInfo.g_langAry[0] = "未知错误";
                                AppInfo.g_langAry[1] = "Unknown";
                                Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);
                                break;
                        }
                    }
                    else
                    {
                        BtnSrvIns.Enabled = true;
                        BtnSrvUnins.Enabled = false;

                        AppInfo.g_langAry[0] = "没有安装";
                        AppInfo.g_langAry[1] = "Not installed";
                        Txb_SrvState.Text = Language.GetLaugText(AppInfo.g_langAry);

                        CloseEvents();
                    }
                }
                break;
            }


            // Waiting for information ready
            if (m_infoSyn == false) return;
            // A read or parse failure in this block is swallowed. m_infoSyn is still cleared
            // afterwards, so the worker fetches a fresh batch.
            try
            {
                // The mode is read again with each batch. A change is picked up here, and a mode
                // of 0 closes the window through CheckDevice.
                XMLInfo.Load("data/Message.xml");

                // TouchWin Mode
                m_touchWin.m_touchWinMode = int.Parse(XMLInfo.GetInfo("INFO:TOUCHWINMODE"));

                // Check device in online
                CheckDevice();

                AppInfo.g_langAry[0] = "设备已插入";
                AppInfo.g_langAry[1] = "Inserted";
                Txb_DevState.Text = Language.GetLaugText(AppInfo.g_langAry);

                // The product ID and touch count are shown exactly as the XML gives them.
                Txb_ProID.Text = XMLInfo.GetInfo("INFO:PRODUCTID");
                Txb_Touches.Text = XMLInfo.GetInfo("INFO:CONTACTS");
                AppInfo.g_langAry[0] = "英寸";
                AppInfo.g_langAry[1] = " inches";
                // The unit text is appended to the raw value, so an LCDTYPE of "21" shows as "21
                // inches" in English.
                Txb_LCDType.Text = XMLInfo.GetInfo("INFO:LCDTYPE") + Language.GetLaugText(AppInfo.g_langAry);
                Txb_Firmware.Text = XMLInfo.GetInfo("INFO:FIRMWAREVERN") + ".0";

                // The device counts as activated only when ACTIVESTATE is exactly "1".
                bool bActived = (XMLInfo.GetInfo("INFO:MSG:ACTIVESTATE") == "1");
                // The value is treated as minutes. For example, 4000 gives 66 hours and 40
                // minutes, which becomes 2 days and 18 hours.
                int timeLeft = int.Parse(XMLInfo.GetInfo("INFO:MSG:TIMELEFT"));
                int hours = timeLeft / 60;
                int minutes = timeLeft % 60;
                int days = hours / 24;
                hours = hours % 24;
                string dayMsg;
                // "day" is used for 0 or 1 day and "days" otherwise, and no space is added. Two
                // days therefore shows as "Trial,2days left".
                dayMsg = (days <= 1) ? "day" : "days";

                if (!bActived)
                {
                    AppInfo.g_langAry[0] = "未激活(试用版)," + "剩余" + days.ToString() + "天";
                    AppInfo.g_langAry[1] = "Unactivated(Trial)," + days.ToString() + dayMsg + " left";
                    Txb_Active.Text = Language.GetLaugText(AppInfo.g_langAry);
                }
                else
                {
                    // An SNTYPE of "0" marks a trial licence. Any other value on an activated
                    // device shows "Activated".
                    bool bTrial = (XMLInfo.GetInfo("INFO:MSG:SNTYPE") == "0");

                    if (!bTrial)
                    {
                        AppInfo.g_langAry[0] = "激活成功";
                        AppInfo.g_langAry[1] = "Activated";
                        Txb_Active.Text = Language.GetLaugText(AppInfo.g_langAry);
                    }
                    else
                    {
                        AppInfo.g_langAry[0] = "试用版," + "剩余" + days.ToString() + "天";
                        AppInfo.g_langAry[1] = "Trial," + days.ToString() + dayMsg + " left";

                        // The text turns red when one day or less remains: 1 is red, 2 is black.
                        Txb_Active.ForeColor = (days <= 1) ? Color.Red : Color.Black;
                        Txb_Active.Text = Language.GetLaugText(AppInfo.g_langAry);
                    }
                }

            }
            catch
            {

            }

            // This is reached on every path past the early return, including after a swallowed
            // exception, and it hands control back to the worker.
            m_infoSyn = false;
        }

        /// <summary>
        /// It is executed when windows mode is checked change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdioBtn_Win7Mode_CheckedChanged(object sender, EventArgs e)
        {
            // After loading, any radio change enables Apply. The XP-mode handler below does the
            // same.
            if (m_bLoaded)
            {
                Btn_Apply.Enabled = true;
            }
        }

        /// <summary>
        /// It is executed when Xp mode is checked change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdioBtn_XPMode_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bLoaded)
            {
                Btn_Apply.Enabled = true;
            }
        }

        /// <summary>
        /// Prepares the device and the service, shows a full-screen calibration window, and stores
        /// the result if calibration succeeds. Any exception closes the application window through
        /// FrameExit.
        /// </summary>
        private void Btn_Calibration_Click(object sender, EventArgs eArgs)
        {
            try
            {
                // Check run Mode
                switch (m_touchWin.m_touchWinMode)
                {
                    // No device
                    case 0:
                        // Mode 0 means no device, so nothing is done.
                        return;

                    // Software mode
                    case (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT:
                        {
                            // Software mode needs the event handle that a timer tick opened while
                            // the service was Running. Without it the method throws, and the
                            // window closes.
                            if (m_hSrvConfigEvent == IntPtr.Zero)
                            {
                                AppInfo.g_langAry[0] = "初始化失败!";
                                AppInfo.g_langAry[1] = "Initialization failed!";
                                throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                            }
                        }

                        break;
                }

                // Save enable setting
                m_touchWin.m_config.calrEnable = false;
                // calrEnable is saved as false before command 10 runs and the window opens. It
                // becomes true only after a successful calibration.
                m_touchWin.SaveRecordFixed("data/Config.xml");

                // Set controller according to mode
                TWinExecute.SetExe("TouchWinService.exe");
                // A failed command throws, and the outer catch then closes the window.
                if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                    10, true, AppInfo.g_echoTime))
                {
                    AppInfo.g_langAry[0] = "初始化失败!";
                    AppInfo.g_langAry[1] = "Initialization failed!";
                    throw new Exception(Language.GetLaugText(AppInfo.g_langAry));
                }

                // Notify service stop filter
                if (m_hSrvConfigEvent != IntPtr.Zero)
                {
                    // Signals the event, then pauses 500 ms before the calibration window is
                    // created. This step is skipped when no handle is open.
                    PInvoke.PInvoke_Kernel32.SetEvent(m_hSrvConfigEvent);
                    Thread.Sleep(500);
                }

                // Show calibration window
                TouchScreen frm = null;
                try
                {
                    // The TCP port is stored as a string and parsed here. A non-numeric port
                    // throws, passes through the finally below and reaches the outer catch. The
                    // window is sized to the bounds of the primary screen.
                    frm = new TouchScreen(m_touchWin.m_config.localHost, int.Parse(m_touchWin.m_config.TUIOTcpPort), m_touchWin.m_touchWinMode);
                    Screen screen = Screen.PrimaryScreen;
                    frm.SetBounds(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height);
                    frm.ShowDialog();

                    // Check calibration is succeed
                    if (frm.IsSucceed())
                    {
                        // Enable calibration
                        m_touchWin.m_config.calrEnable = true;

                        // Get calibration data
                        m_touchWin.m_config.recordFixed = frm.GetRelatedData();

                        // save setting
                        m_touchWin.SaveRecordFixed("data/Config.xml");

                        // After success the new data is saved, then command 10 runs again. Its
                        // result is not checked.
                        TWinExecute.SetExe("TouchWinService.exe");

                        // Set calibration data
                        TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                            10, true, AppInfo.g_echoTime);
                    }
                }
                finally
                {
                    // Dispose the frame
                    if (frm != null)
                    {
                        // Disposed in finally, so the window is released even when ShowDialog or
                        // the save that follows it throws.
                        frm.Dispose();
                    }

                    // Notify service restart filter
                    if (m_hSrvConfigEvent != IntPtr.Zero)
                    {
                        // Second signal of the pair, sent whether or not calibration succeeded,
                        // and also when the window could not be made or shown.
                        PInvoke.PInvoke_Kernel32.SetEvent(m_hSrvConfigEvent);
                        Thread.Sleep(500);
                    }
                }
            }
            catch (Exception excp)
            {
                FrameExit(excp.Message, true);
            }
        }

        private void BtnSrvIns_Click(object sender, EventArgs e)
        {
            // A false result is followed by an uninstall run. The timer later refreshes the
            // buttons and the state text from the service controller.
            bool bOk = InstallService();
            // InstallService returns false when the install command fails to start or times out.
            if (!bOk)
            {
                UninstallService();
            }
        }

        private void BtnSrvUnins_Click(object sender, EventArgs e)
        {
            // The handle is released right after the uninstall, just as CloseEvents would do,
            // instead of waiting for the timer to see the service missing.
            UninstallService();

            if (m_hSrvConfigEvent != IntPtr.Zero)
            {
                PInvoke.PInvoke_Kernel32.CloseHandle(m_hSrvConfigEvent);
                m_hSrvConfigEvent = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Apply the setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Apply_Click(object sender, EventArgs e)
        {
            // Check setting
            if (!SaveSetting())
            {
                // SaveSetting fails only on an exception. In that case nothing is applied and
                // Apply stays enabled.
                AppInfo.g_langAry[0] = "无法应用,请检查设置!";
                AppInfo.g_langAry[1] = "Unable to apply,please check your setting!";
                MessageBox.Show(Language.GetLaugText(AppInfo.g_langAry), Language.GetSystemMsg(Language.SYSTEM_MSG.ERROR));
                return;
            }

            // Apply setting
            ApplySetting();

            // Apply is disabled even if ApplySetting stopped early, because ApplySetting returns
            // no result.
            Btn_Apply.Enabled = false;
        }

        /// <summary>
        /// Package exist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Exit
            Close();
        }

        /// <summary>
        /// Package exist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Done applies pending radio changes only while Apply is still enabled, then closes. A
            // failed save shows the error and keeps the window open.
            if (Btn_Apply.Enabled)
            {
                // Check setting
                if (!SaveSetting())
                {
                    AppInfo.g_langAry[0] = "无法应用,请检查设置!";
                    AppInfo.g_langAry[1] = "Unable to apply,Please check your setting!";
                    MessageBox.Show(Language.GetLaugText(AppInfo.g_langAry), Language.GetSystemMsg(Language.SYSTEM_MSG.ERROR));
                    return;
                }

                // Apply setting
                ApplySetting();

                Btn_Apply.Enabled = false;
            }

            // Exit
            Close();
        }

        /// <summary>
        /// Open Advanced setting dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Advanced_Click(object sender, EventArgs e)
        {
            // The dialog receives the current config and mode. Yes replaces m_touchWin.m_config
            // through CopySetting's out parameter and applies it; any other result discards the
            // changes.
            AdvancedDlg adDlg = new AdvancedDlg(m_touchWin.m_config,m_touchWin.m_touchWinMode);
            adDlg.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = adDlg.ShowDialog();

            switch (result)
            {
                case DialogResult.Yes:
                    {
                        // Get setting
                        adDlg.CopySetting(out m_touchWin.m_config);

                        // Apply setting
                        ApplySetting();
                    }
                    break;
            }
            adDlg.Dispose();
        }

        /// <summary>
        /// Saves the config, then runs command 8. If that command fails, the method returns before
        /// the calibration reset and before signalling the event. Unlike calibration, it signals
        /// without pausing.
        /// </summary>
        private void ApplySetting()
        {
            // Save config
            m_touchWin.SaveConfig("data/Config.xml");


            TWinExecute.SetExe("TouchWinService.exe");
            if (!TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " + 
                8, true, AppInfo.g_echoTime))
            {
                return;
            }

            // Set calibration data
            if (m_calrReset)
            {
                // Runs only after Btn_Default_Click has set m_calrReset. The flag is cleared
                // whether or not the command succeeds.
                TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                    10, true, AppInfo.g_echoTime);
                m_calrReset = false;
            }

            // Notify event that driver was restart
            if (m_hSrvConfigEvent != IntPtr.Zero)
            {
                // A single signal, sent only when a handle is held.
                PInvoke.PInvoke_Kernel32.SetEvent(m_hSrvConfigEvent);
            }
        }

        /// <summary>
        /// Show default setting to frame
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Default_Click(object sender, EventArgs e)
        {
            AppInfo.g_langAry[0] = "还原出厂设置?";
            AppInfo.g_langAry[1] = "Recover setting to default?";
            DialogResult isYes = MessageBox.Show(Language.GetLaugText(AppInfo.g_langAry), Language.GetSystemMsg(Language.SYSTEM_MSG.PROMPT),
                MessageBoxButtons.OKCancel);
            // Only OK goes on; Cancel or closing the box leaves every setting unchanged.
            if (isYes != DialogResult.OK) return;

            // Load default setting
            m_touchWin.m_config.win7Mode = true;
            m_touchWin.m_config.msSimulator = false;

            m_touchWin.m_config.msRClick = false;
            m_touchWin.m_config.msRClickDelay = 2000;
            m_touchWin.m_config.msRDClickRange = 0.03f;

            m_touchWin.m_config.msDClickDelay = 500;

            m_touchWin.m_config.TUIOTcpMode = true;
            // Ports are stored as strings. Calibration later parses the TCP port with int.Parse.
            m_touchWin.m_config.TUIOTcpPort =  "3000";

            m_touchWin.m_config.TUIOUdpMode = true;
            m_touchWin.m_config.TUIOUdpPort = "3333";
            m_touchWin.m_config.localHost = "127.0.0.1";

            m_touchWin.m_config.calrEnable = false;
            // Makes the next ApplySetting run command 10.
            m_calrReset = true;

            m_touchWin.m_config.debugEnable = false;
            m_touchWin.m_config.useUSB = true;
            // Written with SaveRecordFixed here, then ApplySetting writes the whole config with
            // SaveConfig to the same file.
            m_touchWin.SaveRecordFixed("data/Config.xml");

            // Apply setting
            this.ApplySetting();
            // Runs after loading has finished, so changing the radio buttons here raises
            // CheckedChanged and enables Apply; the defaults are already applied, so it is
            // disabled again.
            LoadSetting();
            // LoadSetting runs after loading has finished, so it enables Apply through
            // CheckedChanged; this line disables it again.
            Btn_Apply.Enabled = false;
        }

        /// <summary>
        /// Update the frame
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Update_Click(object sender, EventArgs e)
        {
            // Update
            try
            {
                // Started by its relative file name without the shell. With UseShellExecute false,
                // a missing file makes Process.Start throw, and the message below is shown.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;

                startInfo.FileName = "TouchWinUpdate.exe";
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
        

                // Start
                System.Diagnostics.Process.Start(startInfo);
            }
            catch
            {
                AppInfo.g_langAry[0] = "无法启动更新程序,请检查您的系统?";
                AppInfo.g_langAry[1] = "Couldn't start update,Please check your system!";
                MessageBox.Show(Language.GetLaugText(AppInfo.g_langAry), Language.GetSystemMsg(Language.SYSTEM_MSG.ERROR));
                return;
            }
        }

        /// <summary>
        /// Active the software
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Active_Click(object sender, EventArgs e)
        {
            // Passes the mode and the handle value as it is now, which may be IntPtr.Zero. The
            // dialog is modal and is disposed when it closes.
            Form_Active frmActive = new Form_Active(m_touchWin.m_touchWinMode, m_hSrvConfigEvent);
            frmActive.StartPosition = FormStartPosition.CenterParent;
            frmActive.ShowDialog();
            frmActive.Dispose();
        }

        /// <summary>
        /// Link to velritix's website
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "http://www.velritix.example");
        }

        /// <summary>
        /// Hardware modes switch to PVSELECT and software mode switches to CONFIG. Any other mode,
        /// including 0, returns without asking.
        /// </summary>
        private void Btn_SwitchMode_Click(object sender, EventArgs e)
        {
            DialogResult isYes = DialogResult.No;
            // This starts as the current mode and is replaced in every case that reaches the
            // command.
            int iCmd = m_touchWin.m_touchWinMode;
            switch (m_touchWin.m_touchWinMode)
            {
                // Hardware mode
                case (int)TouchWinMode.TOUCHWIN_MODE_ACTIVE:
                case (int)TouchWinMode.TOUCHWIN_MODE_CONFIG:
                {
                    isYes = MessageBox.Show("Current Mode : Hardware mode! will you switch to Software Mode?", "Switch", MessageBoxButtons.YesNo);
                    iCmd = (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT;
                }
                break;

                // Software mode
                case (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT:
                {
                    isYes = MessageBox.Show("Current Mode : Software mode! will you switch to Hardware Mode?", "Switch", MessageBoxButtons.YesNo);
                    iCmd = (int)TouchWinMode.TOUCHWIN_MODE_CONFIG;
                }
                break;

                default:
                    return;
            }
            if (isYes != DialogResult.Yes) return;

            TWinExecute.SetExe("TouchWinService.exe");
            // The target mode goes as a second argument, for example "/DeviceCommand 7 " followed
            // by the numeric value of PVSELECT. The result is not checked.
            TWinExecute.Run(System.Diagnostics.ProcessWindowStyle.Hidden, "/DeviceCommand " +
                7 + " " + iCmd, true, AppInfo.g_echoTime);


            // AppInfo.g_reload is set, then the window closes without a message box, since show is
            // false.
            AppInfo.g_reload = true;
            FrameExit(" ", false);
        }

        private void Btn_Option_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed after it closes.
            Option frm = new Option();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Shuts the window down from either thread. From the worker, timer stop, hide and close
        /// are marshalled to the UI thread with Invoke, and the message box is shown on the worker
        /// thread in between. From the UI thread, the worker is stopped and joined before closing.
        /// A caller that finds an exit already under way returns at once, since that exit closes
        /// the window; waiting would deadlock the UI thread's Join with the worker's Invoke.
        /// </summary>
        private void FrameExit(string message, bool show)
        {
            // TryEnter does not wait. A second caller returns at once instead of blocking on the
            // exit already under way.
            if (!Monitor.TryEnter(exitObject))
            {
                return;
            }
            try
            {
                // Stop get device information
                m_notifEnable = false;


                // The funtion is called by child thread
                if (InvokeRequired)
                {
                    // Made on first use and reused afterwards.
                    if (DeleFrame == null)
                    {
                        DeleFrame = new DeleSetCtrl(this.FrameCmdCall);
                    }
                    // Stop device quering
                    Invoke(DeleFrame, new object[] { (int)FRAMECMD.FRAMECMD_STOP_TIMER });


                    // Hild frame
                    Invoke(DeleFrame, new object[] { (int)FRAMECMD.FRAMECMD_HIDE_FRAME });


                    // Show message
                    if (show)
                    {
                        // Shown on the worker thread between the Invoke calls. Each Invoke blocks
                        // until its command has run on the UI thread.
                        MessageBox.Show(message);
                    }

                    // Close frame
                    Invoke(DeleFrame, new object[] { (int)FRAMECMD.FRAMECMD_CLOSE_FRAME });
                }
                // The funtion is called by main thread
                else
                {
                    // Hild frame
                    this.Visible = false;

                    // Notify the closing
                    if (m_infoQuery != null)
                    {
                        // The worker sees the flag after its current sleep and returns. Join
                        // blocks the UI thread until then, and the flag is reset afterwards.
                        m_closeSyn = true;
                        m_infoQuery.Join();
                        m_closeSyn = false;
                    }

                    // Show message
                    if (show)
                    {
                        MessageBox.Show(message);
                    }

                    // Close frame
                    Close();
                }
            }
            finally
            {
                // Released in finally, so an exception thrown by Close or Invoke does not leave
                // later exits locked out.
                Monitor.Exit(exitObject);
            }
        }

        /// <summary>
        /// Matches FrameCmdCall, so Invoke can pass one int command.
        /// </summary>
        public delegate void DeleSetCtrl(int cmd);
        /// <summary>
        /// The values 0, 1 and 2 are passed as ints through Invoke. The worker sends them in the
        /// order stop, hide, close.
        /// </summary>
        private enum FRAMECMD
        {
            FRAMECMD_STOP_TIMER = 0,
            FRAMECMD_HIDE_FRAME,
            FRAMECMD_CLOSE_FRAME
        };
        /// <summary>
        /// Runs on the UI thread through Invoke. Stopping the timer first keeps any further tick
        /// from reading the XML once the exit has begun. Unknown values are ignored.
        /// </summary>
        public void FrameCmdCall(int cmd)
        {
            switch(cmd)
            {
                case (int)FRAMECMD.FRAMECMD_STOP_TIMER:
                {
                    ProTimer.Stop();
                }
                break;

                case (int)FRAMECMD.FRAMECMD_HIDE_FRAME:
                {
                    // Hild frame
                    this.Visible = false;
                }
                break;

                case (int)FRAMECMD.FRAMECMD_CLOSE_FRAME:
                {
                     // Close frame
                    Close();
                }
                break;
            }
        }

        #region Designer

        /// <summary>
        /// Owns NotifIcon and ProTimer, so both are disposed with the form, which also removes the
        /// tray icon.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox Group_ProInfo;
        /// <summary>
        /// Visible from the start. Clicks reach NotifIcon_MouseClick.
        /// </summary>
        private NotifyIcon NotifIcon;
        private Button Btn_Apply;
        private Button Btn_Calibration;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer ProTimer;
        private Label Lab_SrvState;
        private Button BtnSrvUnins;
        private Button BtnSrvIns;
        private Button Btn_Cancel;
        private Button Btn_Save;
        private Button Btn_Advanced;
        private Button Btn_Update;
        private GroupBox Group_BaseSetting;
        private Button Btn_Default;
        private Label label1;
        private RadioButton RdioBtn_XPMode;
        private RadioButton RdioBtn_Win7Mode;
        private Label Lab_ProType;
        private Label Lab_Firmware;
        private Label Lab_LCDType;
        private Label Lab_Touches;
        private Label Lab_DevState;
        private Label Lab_ProID;
        private TextBox Txb_LCDType;
        private TextBox Txb_Touches;
        /// <summary>
        /// Sits at the same spot as Txb_DeviceDef, and InitialUI shows one of the two.
        /// </summary>
        private TextBox Txb_SrvState;
        private TextBox Txb_Firmware;
        private TextBox Txb_ProID;
        private TextBox Txb_ProType;
        private TextBox Txb_DevState;
        private TextBox Txb_Active;
        private Label Lab_Active;
        private Button Btn_Active;
        private PictureBox pictureBox1;
        private LinkLabel linkLabel1;
        private Label Lab_DeviceDef;
        private TextBox Txb_DeviceDef;
        private Button Btn_SwitchMode;
        private Button Btn_Option;

        /// <summary>
        /// The container's components are disposed only when disposing is true; base.Dispose runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It sets an 800 ms ProTimer interval, starts Apply and both service
        /// buttons disabled, and places the device-detail and service-state pairs at the same spot
        /// with device detail hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frame));
            this.Group_ProInfo = new GroupBox();
            this.Btn_SwitchMode = new Button();
            this.Txb_DeviceDef = new TextBox();
            this.Lab_DeviceDef = new Label();
            this.Btn_Active = new Button();
            this.Txb_Active = new TextBox();
            this.Lab_Active = new Label();
            this.Txb_DevState = new TextBox();
            this.Txb_LCDType = new TextBox();
            this.Lab_ProID = new Label();
            this.Txb_Touches = new TextBox();
            this.Lab_DevState = new Label();
            this.Lab_LCDType = new Label();
            this.Txb_SrvState = new TextBox();
            this.Lab_Touches = new Label();
            this.Lab_Firmware = new Label();
            this.Lab_ProType = new Label();
            this.Txb_Firmware = new TextBox();
            this.BtnSrvUnins = new Button();
            this.BtnSrvIns = new Button();
            this.Txb_ProID = new TextBox();
            this.Lab_SrvState = new Label();
            this.Txb_ProType = new TextBox();
            this.Btn_Update = new Button();
            this.NotifIcon = new NotifyIcon(this.components);
            this.Btn_Apply = new Button();
            this.Btn_Calibration = new Button();
            this.ProTimer = new System.Windows.Forms.Timer(this.components);
            this.Btn_Cancel = new Button();
            this.Btn_Save = new Button();
            this.Btn_Advanced = new Button();
            this.Group_BaseSetting = new GroupBox();
            this.RdioBtn_XPMode = new RadioButton();
            this.RdioBtn_Win7Mode = new RadioButton();
            this.label1 = new Label();
            this.Btn_Default = new Button();
            this.pictureBox1 = new PictureBox();
            this.linkLabel1 = new LinkLabel();
            this.Btn_Option = new Button();
            this.Group_ProInfo.SuspendLayout();
            this.Group_BaseSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Group_ProInfo
            // 
            this.Group_ProInfo.Controls.Add(this.Btn_Option);
            this.Group_ProInfo.Controls.Add(this.Btn_SwitchMode);
            this.Group_ProInfo.Controls.Add(this.Txb_DeviceDef);
            this.Group_ProInfo.Controls.Add(this.Lab_DeviceDef);
            this.Group_ProInfo.Controls.Add(this.Btn_Active);
            this.Group_ProInfo.Controls.Add(this.Txb_Active);
            this.Group_ProInfo.Controls.Add(this.Lab_Active);
            this.Group_ProInfo.Controls.Add(this.Txb_DevState);
            this.Group_ProInfo.Controls.Add(this.Txb_LCDType);
            this.Group_ProInfo.Controls.Add(this.Lab_ProID);
            this.Group_ProInfo.Controls.Add(this.Txb_Touches);
            this.Group_ProInfo.Controls.Add(this.Lab_DevState);
            this.Group_ProInfo.Controls.Add(this.Lab_LCDType);
            this.Group_ProInfo.Controls.Add(this.Txb_SrvState);
            this.Group_ProInfo.Controls.Add(this.Lab_Touches);
            this.Group_ProInfo.Controls.Add(this.Lab_Firmware);
            this.Group_ProInfo.Controls.Add(this.Lab_ProType);
            this.Group_ProInfo.Controls.Add(this.Txb_Firmware);
            this.Group_ProInfo.Controls.Add(this.BtnSrvUnins);
            this.Group_ProInfo.Controls.Add(this.BtnSrvIns);
            this.Group_ProInfo.Controls.Add(this.Txb_ProID);
            this.Group_ProInfo.Controls.Add(this.Lab_SrvState);
            this.Group_ProInfo.Controls.Add(this.Txb_ProType);
            this.Group_ProInfo.Controls.Add(this.Btn_Update);
            this.Group_ProInfo.Location = new Point(10, 12);
            this.Group_ProInfo.Name = "Group_ProInfo";
            this.Group_ProInfo.Size = new Size(349, 238);
            this.Group_ProInfo.TabIndex = 1;
            this.Group_ProInfo.TabStop = false;
            this.Group_ProInfo.Text = "Product Information";
            // 
            // Btn_SwitchMode
            // 
            this.Btn_SwitchMode.Location = new Point(287, 104);
            this.Btn_SwitchMode.Name = "Btn_SwitchMode";
            this.Btn_SwitchMode.Size = new Size(55, 27);
            this.Btn_SwitchMode.TabIndex = 48;
            this.Btn_SwitchMode.Text = "Switch";
            this.Btn_SwitchMode.UseVisualStyleBackColor = true;
            this.Btn_SwitchMode.Click += new EventHandler(this.Btn_SwitchMode_Click);
            // 
            // Txb_DeviceDef
            // 
            this.Txb_DeviceDef.BackColor = Color.White;
            this.Txb_DeviceDef.BorderStyle = BorderStyle.None;
            this.Txb_DeviceDef.Location = new Point(121, 182);
            this.Txb_DeviceDef.Name = "Txb_DeviceDef";
            this.Txb_DeviceDef.ReadOnly = true;
            this.Txb_DeviceDef.Size = new Size(147, 14);
            this.Txb_DeviceDef.TabIndex = 47;
            this.Txb_DeviceDef.TabStop = false;
            this.Txb_DeviceDef.Visible = false;
            // 
            // Lab_DeviceDef
            // 
            this.Lab_DeviceDef.Location = new Point(3, 182);
            this.Lab_DeviceDef.Name = "Lab_DeviceDef";
            this.Lab_DeviceDef.Size = new Size(113, 12);
            this.Lab_DeviceDef.TabIndex = 46;
            this.Lab_DeviceDef.Text = "Device Detail :";
            this.Lab_DeviceDef.TextAlign = ContentAlignment.MiddleRight;
            this.Lab_DeviceDef.Visible = false;
            // 
            // Btn_Active
            // 
            this.Btn_Active.Location = new Point(280, 198);
            this.Btn_Active.Name = "Btn_Active";
            this.Btn_Active.Size = new Size(62, 28);
            this.Btn_Active.TabIndex = 19;
            this.Btn_Active.Text = "Activate";
            this.Btn_Active.UseVisualStyleBackColor = true;
            this.Btn_Active.Click += new EventHandler(this.Btn_Active_Click);
            // 
            // Txb_Active
            // 
            this.Txb_Active.BackColor = Color.White;
            this.Txb_Active.BorderStyle = BorderStyle.None;
            this.Txb_Active.Location = new Point(121, 206);
            this.Txb_Active.Name = "Txb_Active";
            this.Txb_Active.ReadOnly = true;
            this.Txb_Active.Size = new Size(147, 14);
            this.Txb_Active.TabIndex = 30;
            this.Txb_Active.TabStop = false;
            // 
            // Lab_Active
            // 
            this.Lab_Active.Location = new Point(3, 208);
            this.Lab_Active.Name = "Lab_Active";
            this.Lab_Active.Size = new Size(113, 12);
            this.Lab_Active.TabIndex = 35;
            this.Lab_Active.Text = "Activation State :";
            this.Lab_Active.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Txb_DevState
            // 
            this.Txb_DevState.BackColor = Color.White;
            this.Txb_DevState.BorderStyle = BorderStyle.None;
            this.Txb_DevState.Location = new Point(121, 155);
            this.Txb_DevState.Name = "Txb_DevState";
            this.Txb_DevState.ReadOnly = true;
            this.Txb_DevState.Size = new Size(147, 14);
            this.Txb_DevState.TabIndex = 32;
            this.Txb_DevState.TabStop = false;
            // 
            // Txb_LCDType
            // 
            this.Txb_LCDType.BackColor = Color.White;
            this.Txb_LCDType.BorderStyle = BorderStyle.None;
            this.Txb_LCDType.Location = new Point(121, 101);
            this.Txb_LCDType.Name = "Txb_LCDType";
            this.Txb_LCDType.ReadOnly = true;
            this.Txb_LCDType.Size = new Size(147, 14);
            this.Txb_LCDType.TabIndex = 34;
            this.Txb_LCDType.TabStop = false;
            // 
            // Lab_ProID
            // 
            this.Lab_ProID.Location = new Point(3, 47);
            this.Lab_ProID.Name = "Lab_ProID";
            this.Lab_ProID.Size = new Size(113, 12);
            this.Lab_ProID.TabIndex = 26;
            this.Lab_ProID.Text = "Product ID :";
            this.Lab_ProID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Txb_Touches
            // 
            this.Txb_Touches.BackColor = Color.White;
            this.Txb_Touches.BorderStyle = BorderStyle.None;
            this.Txb_Touches.Location = new Point(121, 74);
            this.Txb_Touches.Name = "Txb_Touches";
            this.Txb_Touches.ReadOnly = true;
            this.Txb_Touches.Size = new Size(147, 14);
            this.Txb_Touches.TabIndex = 35;
            this.Txb_Touches.TabStop = false;
            // 
            // Lab_DevState
            // 
            this.Lab_DevState.Location = new Point(3, 155);
            this.Lab_DevState.Name = "Lab_DevState";
            this.Lab_DevState.Size = new Size(113, 12);
            this.Lab_DevState.TabIndex = 25;
            this.Lab_DevState.Text = "Device State :";
            this.Lab_DevState.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Lab_LCDType
            // 
            this.Lab_LCDType.Location = new Point(3, 101);
            this.Lab_LCDType.Name = "Lab_LCDType";
            this.Lab_LCDType.Size = new Size(113, 12);
            this.Lab_LCDType.TabIndex = 24;
            this.Lab_LCDType.Text = "LCD Type :";
            this.Lab_LCDType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Txb_SrvState
            // 
            this.Txb_SrvState.BackColor = Color.White;
            this.Txb_SrvState.BorderStyle = BorderStyle.None;
            this.Txb_SrvState.Location = new Point(121, 182);
            this.Txb_SrvState.Name = "Txb_SrvState";
            this.Txb_SrvState.ReadOnly = true;
            this.Txb_SrvState.Size = new Size(147, 14);
            this.Txb_SrvState.TabIndex = 31;
            this.Txb_SrvState.TabStop = false;
            // 
            // Lab_Touches
            // 
            this.Lab_Touches.Location = new Point(3, 74);
            this.Lab_Touches.Name = "Lab_Touches";
            this.Lab_Touches.RightToLeft = RightToLeft.No;
            this.Lab_Touches.Size = new Size(113, 12);
            this.Lab_Touches.TabIndex = 23;
            this.Lab_Touches.Text = "Touche Point(s) :";
            this.Lab_Touches.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Lab_Firmware
            // 
            this.Lab_Firmware.Location = new Point(3, 128);
            this.Lab_Firmware.Name = "Lab_Firmware";
            this.Lab_Firmware.Size = new Size(113, 12);
            this.Lab_Firmware.TabIndex = 20;
            this.Lab_Firmware.Text = "Firmware Version :";
            this.Lab_Firmware.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Lab_ProType
            // 
            this.Lab_ProType.Location = new Point(3, 20);
            this.Lab_ProType.Name = "Lab_ProType";
            this.Lab_ProType.Size = new Size(113, 12);
            this.Lab_ProType.TabIndex = 19;
            this.Lab_ProType.Text = "Product Type :";
            this.Lab_ProType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Txb_Firmware
            // 
            this.Txb_Firmware.BackColor = Color.White;
            this.Txb_Firmware.BorderStyle = BorderStyle.None;
            this.Txb_Firmware.Location = new Point(121, 128);
            this.Txb_Firmware.Name = "Txb_Firmware";
            this.Txb_Firmware.ReadOnly = true;
            this.Txb_Firmware.Size = new Size(147, 14);
            this.Txb_Firmware.TabIndex = 33;
            this.Txb_Firmware.TabStop = false;
            // 
            // BtnSrvUnins
            // 
            this.BtnSrvUnins.Enabled = false;
            this.BtnSrvUnins.Location = new Point(287, 169);
            this.BtnSrvUnins.Name = "BtnSrvUnins";
            this.BtnSrvUnins.Size = new Size(55, 27);
            this.BtnSrvUnins.TabIndex = 45;
            this.BtnSrvUnins.Text = "Uins";
            this.BtnSrvUnins.UseVisualStyleBackColor = true;
            this.BtnSrvUnins.Click += new EventHandler(this.BtnSrvUnins_Click);
            // 
            // BtnSrvIns
            // 
            this.BtnSrvIns.Enabled = false;
            this.BtnSrvIns.Location = new Point(287, 136);
            this.BtnSrvIns.Name = "BtnSrvIns";
            this.BtnSrvIns.Size = new Size(55, 27);
            this.BtnSrvIns.TabIndex = 44;
            this.BtnSrvIns.Text = "Ins";
            this.BtnSrvIns.UseVisualStyleBackColor = true;
            this.BtnSrvIns.Click += new EventHandler(this.BtnSrvIns_Click);
            // 
            // Txb_ProID
            // 
            this.Txb_ProID.BackColor = Color.White;
            this.Txb_ProID.BorderStyle = BorderStyle.None;
            this.Txb_ProID.Location = new Point(121, 47);
            this.Txb_ProID.Name = "Txb_ProID";
            this.Txb_ProID.ReadOnly = true;
            this.Txb_ProID.Size = new Size(147, 14);
            this.Txb_ProID.TabIndex = 36;
            this.Txb_ProID.TabStop = false;
            // 
            // Lab_SrvState
            // 
            this.Lab_SrvState.Location = new Point(3, 182);
            this.Lab_SrvState.Name = "Lab_SrvState";
            this.Lab_SrvState.Size = new Size(113, 12);
            this.Lab_SrvState.TabIndex = 12;
            this.Lab_SrvState.Text = "Service State :";
            this.Lab_SrvState.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Txb_ProType
            // 
            this.Txb_ProType.BackColor = Color.White;
            this.Txb_ProType.BorderStyle = BorderStyle.None;
            this.Txb_ProType.Location = new Point(121, 20);
            this.Txb_ProType.Name = "Txb_ProType";
            this.Txb_ProType.ReadOnly = true;
            this.Txb_ProType.Size = new Size(147, 14);
            this.Txb_ProType.TabIndex = 37;
            this.Txb_ProType.TabStop = false;
            this.Txb_ProType.Text = "MultiTouch Device.";
            // 
            // Btn_Update
            // 
            this.Btn_Update.Location = new Point(280, 37);
            this.Btn_Update.Name = "Btn_Update";
            this.Btn_Update.Size = new Size(62, 28);
            this.Btn_Update.TabIndex = 18;
            this.Btn_Update.Text = "Update";
            this.Btn_Update.UseVisualStyleBackColor = true;
            this.Btn_Update.Click += new EventHandler(this.Btn_Update_Click);
            // 
            // NotifIcon
            // 
            this.NotifIcon.Icon = ((Icon)(resources.GetObject("NotifIcon.Icon")));
            this.NotifIcon.Text = "MultiTouch";
            this.NotifIcon.Visible = true;
            this.NotifIcon.MouseClick += new MouseEventHandler(this.NotifIcon_MouseClick);
            // 
            // Btn_Apply
            // 
            this.Btn_Apply.Enabled = false;
            this.Btn_Apply.Location = new Point(305, 382);
            this.Btn_Apply.Name = "Btn_Apply";
            this.Btn_Apply.Size = new Size(54, 28);
            this.Btn_Apply.TabIndex = 12;
            this.Btn_Apply.Text = "Apply";
            this.Btn_Apply.UseVisualStyleBackColor = true;
            this.Btn_Apply.Click += new EventHandler(this.Btn_Apply_Click);
            // 
            // Btn_Calibration
            // 
            this.Btn_Calibration.Location = new Point(6, 51);
            this.Btn_Calibration.Name = "Btn_Calibration";
            this.Btn_Calibration.Size = new Size(187, 46);
            this.Btn_Calibration.TabIndex = 13;
            this.Btn_Calibration.Text = "Calibration";
            this.Btn_Calibration.UseVisualStyleBackColor = true;
            this.Btn_Calibration.Click += new EventHandler(this.Btn_Calibration_Click);
            // 
            // ProTimer
            // 
            this.ProTimer.Interval = 800;
            this.ProTimer.Tick += new EventHandler(this.ProTimer_Tick);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new Point(245, 382);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new Size(54, 28);
            this.Btn_Cancel.TabIndex = 11;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new Point(185, 382);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new Size(54, 28);
            this.Btn_Save.TabIndex = 10;
            this.Btn_Save.Text = "Done";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Advanced
            // 
            this.Btn_Advanced.Location = new Point(201, 51);
            this.Btn_Advanced.Name = "Btn_Advanced";
            this.Btn_Advanced.Size = new Size(68, 46);
            this.Btn_Advanced.TabIndex = 14;
            this.Btn_Advanced.Text = "Advanced Setting";
            this.Btn_Advanced.UseVisualStyleBackColor = true;
            this.Btn_Advanced.Click += new EventHandler(this.Btn_Advanced_Click);
            // 
            // Group_BaseSetting
            // 
            this.Group_BaseSetting.Controls.Add(this.RdioBtn_XPMode);
            this.Group_BaseSetting.Controls.Add(this.RdioBtn_Win7Mode);
            this.Group_BaseSetting.Controls.Add(this.label1);
            this.Group_BaseSetting.Controls.Add(this.Btn_Default);
            this.Group_BaseSetting.Controls.Add(this.Btn_Advanced);
            this.Group_BaseSetting.Controls.Add(this.Btn_Calibration);
            this.Group_BaseSetting.Location = new Point(10, 256);
            this.Group_BaseSetting.Name = "Group_BaseSetting";
            this.Group_BaseSetting.Size = new Size(349, 110);
            this.Group_BaseSetting.TabIndex = 17;
            this.Group_BaseSetting.TabStop = false;
            this.Group_BaseSetting.Text = "Setting";
            // 
            // RdioBtn_XPMode
            // 
            this.RdioBtn_XPMode.AutoSize = true;
            this.RdioBtn_XPMode.Location = new Point(248, 21);
            this.RdioBtn_XPMode.Name = "RdioBtn_XPMode";
            this.RdioBtn_XPMode.Size = new Size(53, 16);
            this.RdioBtn_XPMode.TabIndex = 17;
            this.RdioBtn_XPMode.TabStop = true;
            this.RdioBtn_XPMode.Text = "Mouse";
            this.RdioBtn_XPMode.UseVisualStyleBackColor = true;
            this.RdioBtn_XPMode.CheckedChanged += new EventHandler(this.RdioBtn_XPMode_CheckedChanged);
            // 
            // RdioBtn_Win7Mode
            // 
            this.RdioBtn_Win7Mode.AutoSize = true;
            this.RdioBtn_Win7Mode.Location = new Point(128, 21);
            this.RdioBtn_Win7Mode.Name = "RdioBtn_Win7Mode";
            this.RdioBtn_Win7Mode.Size = new Size(113, 16);
            this.RdioBtn_Win7Mode.TabIndex = 16;
            this.RdioBtn_Win7Mode.TabStop = true;
            this.RdioBtn_Win7Mode.Text = "Windows 7/Vista";
            this.RdioBtn_Win7Mode.UseVisualStyleBackColor = true;
            this.RdioBtn_Win7Mode.CheckedChanged += new EventHandler(this.RdioBtn_Win7Mode_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(75, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "Mode :";
            // 
            // Btn_Default
            // 
            this.Btn_Default.Location = new Point(274, 51);
            this.Btn_Default.Name = "Btn_Default";
            this.Btn_Default.Size = new Size(68, 46);
            this.Btn_Default.TabIndex = 15;
            this.Btn_Default.Text = "Default Setting";
            this.Btn_Default.UseVisualStyleBackColor = true;
            this.Btn_Default.Click += new EventHandler(this.Btn_Default_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(10, 368);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(48, 48);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkLabel1.Location = new Point(70, 390);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(83, 12);
            this.linkLabel1.TabIndex = 100;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "VelriTix Inc.";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // Btn_Option
            // 
            this.Btn_Option.Location = new Point(287, 71);
            this.Btn_Option.Name = "Btn_Option";
            this.Btn_Option.Size = new Size(55, 27);
            this.Btn_Option.TabIndex = 49;
            this.Btn_Option.Text = "Option";
            this.Btn_Option.UseVisualStyleBackColor = true;
            this.Btn_Option.Click += new EventHandler(this.Btn_Option_Click);
            // 
            // Frame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ButtonHighlight;
            this.ClientSize = new Size(373, 419);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.Group_BaseSetting);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Apply);
            this.Controls.Add(this.Group_ProInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frame";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "TouchWin Configuration";
            this.Load += new EventHandler(this.MainFrm_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainFrm_FormClosed);
            this.Group_ProInfo.ResumeLayout(false);
            this.Group_ProInfo.PerformLayout();
            this.Group_BaseSetting.ResumeLayout(false);
            this.Group_BaseSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
