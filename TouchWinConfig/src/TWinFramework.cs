using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace TouchWinConfig
{
    /// <summary>
    /// The device's mode and its settings, loaded from and saved to data/Config.xml, one element a
    /// field under the root CONFIG. Numbers use the invariant culture.
    /// </summary>
    public class TWinFramework
    {
        public int m_touchWinMode = 0;
        public XMLConfig m_config;

        private const string ROOT = "CONFIG";

        /// <summary>
        /// Fills m_config from the file; false when it is missing or cannot be read.
        /// </summary>
        public bool LoadConfig(string path)
        {
            // Any missing element throws when its InnerText is read, and any unparsable value also
            // throws. Either is caught and reported as false, but fields assigned before the
            // failure keep their new values.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlElement root = doc.DocumentElement;
                CultureInfo inv = CultureInfo.InvariantCulture;

                // bool.Parse ignores case and surrounding white space, so it reads back the
                // "True"/"False" that SaveConfig writes.
                m_config.win7Mode = bool.Parse(root["WIN7MODE"].InnerText);
                m_config.msSimulator = bool.Parse(root["MSSIMULATOR"].InnerText);
                m_config.msRClick = bool.Parse(root["MSRCLICK"].InnerText);
                m_config.msRClickDelay = int.Parse(root["MSRCLICKDELAY"].InnerText, inv);
                m_config.msDClickDelay = int.Parse(root["MSDCLICKDELAY"].InnerText, inv);
                m_config.smoothValue = int.Parse(root["SMOOTHVALUE"].InnerText, inv);
                m_config.msRDClickRange = float.Parse(root["MSRDCLICKRANGE"].InnerText, inv);
                m_config.TUIOTcpMode = bool.Parse(root["TUIOTCPMODE"].InnerText);
                // Ports and host stay as text and are never parsed, so any value loads.
                m_config.TUIOTcpPort = root["TUIOTCPPORT"].InnerText;
                m_config.TUIOUdpMode = bool.Parse(root["TUIOUDPMODE"].InnerText);
                m_config.TUIOUdpPort = root["TUIOUDPPORT"].InnerText;
                m_config.localHost = root["LOCALHOST"].InnerText;
                m_config.calrEnable = bool.Parse(root["CALRENABLE"].InnerText);

                // Points are written as "x,y" separated by ';'.
                string[] szPoints = root["RECORDFIXED"].InnerText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                // RemoveEmptyEntries makes empty text and the trailing ';' give no entry. "" loads
                // as an empty array, not null, and "160,128;-3,131;" loads as two points.
                m_config.recordFixed = new Point[szPoints.Length];
                for (int i = 0; i < szPoints.Length; i++)
                {
                    // An entry without a comma throws on szXY[1], so the whole load returns false.
                    string[] szXY = szPoints[i].Split(',');
                    m_config.recordFixed[i] = new Point(int.Parse(szXY[0], inv), int.Parse(szXY[1], inv));
                }

                m_config.debugEnable = bool.Parse(root["DEBUGENABLE"].InnerText);
                m_config.useUSB = bool.Parse(root["USEUSB"].InnerText);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes every field.
        /// </summary>
        public void SaveConfig(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(ROOT);
            doc.AppendChild(root);
            CultureInfo inv = CultureInfo.InvariantCulture;

            // A new file gets its elements in the order of these calls. bool.ToString is not
            // culture-sensitive, so it needs no culture.
            SetValue(root, "WIN7MODE", m_config.win7Mode.ToString());
            SetValue(root, "MSSIMULATOR", m_config.msSimulator.ToString());
            SetValue(root, "MSRCLICK", m_config.msRClick.ToString());
            SetValue(root, "MSRCLICKDELAY", m_config.msRClickDelay.ToString(inv));
            SetValue(root, "MSDCLICKDELAY", m_config.msDClickDelay.ToString(inv));
            SetValue(root, "SMOOTHVALUE", m_config.smoothValue.ToString(inv));
            // The invariant culture writes "0.03" even where the decimal separator is a comma, and
            // LoadConfig reads it back the same way.
            SetValue(root, "MSRDCLICKRANGE", m_config.msRDClickRange.ToString(inv));
            SetValue(root, "TUIOTCPMODE", m_config.TUIOTcpMode.ToString());
            SetValue(root, "TUIOTCPPORT", m_config.TUIOTcpPort);
            SetValue(root, "TUIOUDPMODE", m_config.TUIOUdpMode.ToString());
            SetValue(root, "TUIOUDPPORT", m_config.TUIOUdpPort);
            SetValue(root, "LOCALHOST", m_config.localHost);
            // This writes CALRENABLE before RECORDFIXED, both between LOCALHOST and DEBUGENABLE.
            SetRecordFixed(root);
            SetValue(root, "DEBUGENABLE", m_config.debugEnable.ToString());
            SetValue(root, "USEUSB", m_config.useUSB.ToString());

            doc.Save(path);
        }

        /// <summary>
        /// Writes calrEnable and recordFixed into the file, leaving its other settings as they are.
        /// </summary>
        public void SaveRecordFixed(string path)
        {
            XmlDocument doc = new XmlDocument();
            // Unlike LoadConfig, nothing is caught here: a missing or unreadable file throws to
            // the caller.
            doc.Load(path);
            SetRecordFixed(doc.DocumentElement);
            doc.Save(path);
        }

        private void SetRecordFixed(XmlElement root)
        {
            SetValue(root, "CALRENABLE", m_config.calrEnable.ToString());

            // Every point gets a trailing ';'. A null or empty array writes "", which LoadConfig
            // reads as an empty array, not null.
            string szPoints = "";
            if (m_config.recordFixed != null)
            {
                foreach (Point pt in m_config.recordFixed)
                {
                    szPoints += pt.X.ToString(CultureInfo.InvariantCulture) + "," + pt.Y.ToString(CultureInfo.InvariantCulture) + ";";
                }
            }
            SetValue(root, "RECORDFIXED", szPoints);
        }

        /// <summary>
        /// Sets the element's text, adding the element when the file lacks it.
        /// </summary>
        private static void SetValue(XmlElement root, string name, string value)
        {
            // Only the first child element of that name is changed; any later duplicates keep
            // their text.
            XmlElement node = root[name];
            if (node == null)
            {
                // A missing element is appended after all the existing ones.
                node = root.OwnerDocument.CreateElement(name);
                root.AppendChild(node);
            }
            node.InnerText = value;
        }
    }
}
