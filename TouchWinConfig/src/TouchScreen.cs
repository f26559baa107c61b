using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TouchWinConfig
{
    /// <summary>
    /// Calibration window. It shows four cross targets one at a time, an eighth of the width and
    /// height in from the corners (top-left, top-right, bottom-right, bottom-left), and takes one
    /// touch a target: a mouse button released on the window in hardware mode (1, 2), or a lifted
    /// TUIO cursor read from the service's TCP port in software mode (3).
    /// </summary>
    public class TouchScreen : Form
    {
        private const int TARGET_COUNT = 4;
        private const int CROSS_SIZE = 20;

        private string m_szHost;
        private int m_port;
        private int m_touchWinMode;

        /// <summary>
        /// Each target followed by the point touched for it, in window coordinates.
        /// </summary>
        private List<Point> m_relatedData = new List<Point>();
        private bool m_bSucceed = false;
        private bool m_bClosed = false;
        private TcpClient m_client = null;

        public TouchScreen(string host, int port, int mode)
        {
            m_szHost = host;
            m_port = port;
            m_touchWinMode = mode;

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ShowInTaskbar = false;
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public bool IsSucceed()
        {
            return m_bSucceed;
        }

        public Point[] GetRelatedData()
        {
            return m_relatedData.ToArray();
        }

        private Point GetTarget(int index)
        {
            int x = ClientSize.Width / 8;
            int y = ClientSize.Height / 8;
            switch (index)
            {
                case 0: return new Point(x, y);
                case 1: return new Point(ClientSize.Width - x, y);
                case 2: return new Point(ClientSize.Width - x, ClientSize.Height - y);
                default: return new Point(x, ClientSize.Height - y);
            }
        }

        /// <summary>
        /// Records the touch for the current target; the fourth closes the window as succeeded.
        /// </summary>
        private void AddTouch(Point pt)
        {
            if (m_bClosed || m_relatedData.Count >= TARGET_COUNT * 2)
            {
                return;
            }
            m_relatedData.Add(GetTarget(m_relatedData.Count / 2));
            m_relatedData.Add(pt);
            if (m_relatedData.Count == TARGET_COUNT * 2)
            {
                m_bSucceed = true;
                Close();
                return;
            }
            Invalidate();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_touchWinMode == (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT)
            {
                // Made here, so that closing the window ends a connect still under way too.
                m_client = new TcpClient();
                Thread tuioQuery = new Thread(new ThreadStart(TuioQuery));
                tuioQuery.IsBackground = true;
                tuioQuery.Start();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_relatedData.Count >= TARGET_COUNT * 2)
            {
                return;
            }
            Point pt = GetTarget(m_relatedData.Count / 2);
            e.Graphics.DrawLine(Pens.Red, pt.X - CROSS_SIZE, pt.Y, pt.X + CROSS_SIZE, pt.Y);
            e.Graphics.DrawLine(Pens.Red, pt.X, pt.Y - CROSS_SIZE, pt.X, pt.Y + CROSS_SIZE);
            e.Graphics.DrawEllipse(Pens.Red, pt.X - CROSS_SIZE / 2, pt.Y - CROSS_SIZE / 2, CROSS_SIZE, CROSS_SIZE);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // In hardware mode the device drives the mouse, so a released button is a touch.
            if (m_touchWinMode != (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT)
            {
                AddTouch(e.Location);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_bClosed = true;
            if (m_client != null)
            {
                m_client.Close();
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Reads TUIO 1.1 from the service: OSC packets over TCP, each preceded by its length as a
        /// big-endian int. Runs on a background thread until the connection ends.
        /// </summary>
        private void TuioQuery()
        {
            Dictionary<int, PointF> cursors = new Dictionary<int, PointF>();
            try
            {
                m_client.Connect(m_szHost, m_port);
                NetworkStream stream = m_client.GetStream();
                byte[] header = new byte[4];
                while (true)
                {
                    ReadFull(stream, header);
                    int pos = 0;
                    byte[] packet = new byte[ReadInt(header, ref pos)];
                    ReadFull(stream, packet);
                    ReadPacket(packet, 0, packet.Length, cursors);
                }
            }
            catch
            {
            }

            // Cannot connect, or the connection ended: closes the window unless it is closed.
            try
            {
                BeginInvoke(new MethodInvoker(ConnectionEnded));
            }
            catch
            {
            }
        }

        private void ConnectionEnded()
        {
            if (!m_bClosed)
            {
                Close();
            }
        }

        /// <summary>
        /// Reads one OSC bundle or message between pos and end. A /tuio/2Dcur "set" moves a
        /// cursor; a cursor that an "alive" no longer lists has lifted, and its last position is
        /// the touch.
        /// </summary>
        private void ReadPacket(byte[] buf, int pos, int end, Dictionary<int, PointF> cursors)
        {
            string address = ReadString(buf, ref pos);
            if (address == "#bundle")
            {
                // Skip the time tag
                pos += 8;
                while (pos < end)
                {
                    int size = ReadInt(buf, ref pos);
                    ReadPacket(buf, pos, pos + size, cursors);
                    pos += size;
                }
                return;
            }
            if (address != "/tuio/2Dcur")
            {
                return;
            }

            string tags = ReadString(buf, ref pos);
            string command = ReadString(buf, ref pos);
            if (command == "set")
            {
                int id = ReadInt(buf, ref pos);
                float x = ReadFloat(buf, ref pos);
                float y = ReadFloat(buf, ref pos);
                cursors[id] = new PointF(x, y);
            }
            else if (command == "alive")
            {
                // Tags are ",s" followed by one "i" a live session id.
                List<int> alive = new List<int>();
                for (int i = 2; i < tags.Length; i++)
                {
                    alive.Add(ReadInt(buf, ref pos));
                }
                foreach (int id in new List<int>(cursors.Keys))
                {
                    if (!alive.Contains(id))
                    {
                        BeginInvoke(new Action<PointF>(TuioLifted), cursors[id]);
                        cursors.Remove(id);
                    }
                }
            }
        }

        private void TuioLifted(PointF pt)
        {
            AddTouch(new Point((int)(pt.X * ClientSize.Width), (int)(pt.Y * ClientSize.Height)));
        }

        private static void ReadFull(Stream stream, byte[] buf)
        {
            int pos = 0;
            while (pos < buf.Length)
            {
                int n = stream.Read(buf, pos, buf.Length - pos);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                pos += n;
            }
        }

        /// <summary>
        /// An OSC string: ASCII, ended by a NUL and padded to a multiple of four bytes.
        /// </summary>
        private static string ReadString(byte[] buf, ref int pos)
        {
            int start = pos;
            while (buf[pos] != 0)
            {
                pos++;
            }
            string value = Encoding.ASCII.GetString(buf, start, pos - start);
            pos = (pos + 4) & ~3;
            return value;
        }

        private static int ReadInt(byte[] buf, ref int pos)
        {
            int value = (buf[pos] << 24) | (buf[pos + 1] << 16) | (buf[pos + 2] << 8) | buf[pos + 3];
            pos += 4;
            return value;
        }

        private static float ReadFloat(byte[] buf, ref int pos)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(ReadInt(buf, ref pos)), 0);
        }
    }
}
