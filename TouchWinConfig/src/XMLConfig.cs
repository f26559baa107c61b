using System.Drawing;

namespace TouchWinConfig
{
    /// <summary>
    /// The settings of data/Config.xml. A struct, so AdvancedDlg edits a copy until CopySetting
    /// hands it back.
    /// </summary>
    public struct XMLConfig
    {
        public bool win7Mode;
        public bool msSimulator;
        public bool msRClick;
        public int msRClickDelay;
        public int msDClickDelay;
        public int smoothValue;
        public float msRDClickRange;
        public bool TUIOTcpMode;
        public bool TUIOUdpMode;
        public string TUIOTcpPort;
        public string TUIOUdpPort;
        public string localHost;
        public bool calrEnable;
        /// <summary>
        /// Calibration points from TouchScreen: each target followed by the point touched for it.
        /// </summary>
        public Point[] recordFixed;
        public bool debugEnable;
        public bool useUSB;
    }
}
