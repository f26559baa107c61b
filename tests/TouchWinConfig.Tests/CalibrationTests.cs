using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TouchWinConfig.Tests
{
    public class CalibrationTests
    {
        [Fact]
        public void HardwareCalibrationStoresFourTouchesAndEscapeStoresNone()
        {
            using (Workdir dir = new Workdir())
            {
                // Calibration starts on, so that Escape's reset to False can be seen.
                dir.Set(Workdir.CONFIG, "CONFIG/CALRENABLE", "True");
                string expected = "";
                Ui.RunFrame(frm =>
                {
                    // The handler is set before the click, which returns only after the
                    // TouchScreen has closed.
                    Ui.WhenForm<TouchScreen>(ts => Ui.Call(ts, "OnKeyDown", new KeyEventArgs(Keys.Escape)));
                    Ui.Find<Button>(frm, "Btn_Calibration").PerformClick();
                    // Escape stores no calibration: it is switched off and the point list is
                    // emptied.
                    Assert.Equal("False", dir.Get(Workdir.CONFIG, "CONFIG/CALRENABLE"));
                    Assert.Equal("", dir.Get(Workdir.CONFIG, "CONFIG/RECORDFIXED"));

                    Ui.WhenForm<TouchScreen>(ts =>
                    {
                        Assert.Equal(Screen.PrimaryScreen.Bounds, ts.Bounds);
                        // The targets sit at 1/8 and 7/8 of each side. On an 800x600 client they
                        // are (100,75), (700,75), (700,525) and (100,525).
                        int w = ts.ClientSize.Width / 8, h = ts.ClientSize.Height / 8;
                        Point[] targets = { new Point(w, h), new Point(7 * w, h), new Point(7 * w, 7 * h), new Point(w, 7 * h) };
                        foreach (Point target in targets)
                        {
                            // Each touch lands 3 right of and 2 above its target, so stored
                            // touches differ from targets.
                            Ui.Call(ts, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, target.X + 3, target.Y - 2, 0));
                            // The file keeps each target followed by its touch, giving eight
                            // "x,y;" entries.
                            expected += target.X + "," + target.Y + ";" + (target.X + 3) + "," + (target.Y - 2) + ";";
                        }
                    });
                    Ui.Find<Button>(frm, "Btn_Calibration").PerformClick();
                });
                Assert.Equal("True", dir.Get(Workdir.CONFIG, "CONFIG/CALRENABLE"));
                Assert.Equal(expected, dir.Get(Workdir.CONFIG, "CONFIG/RECORDFIXED"));

                // Without the service both the calibration and the worker's next query fail: the
                // window still closes, with the calibration's message.
                string text = null;
                Ui.RunFrame(frm =>
                {
                    // Without the service executable, both the calibration and the worker's later
                    // query fail.
                    File.Delete("TouchWinService.exe");
                    Ui.Message(t => text = t);
                    Ui.Find<Button>(frm, "Btn_Calibration").PerformClick();
                    Assert.True(frm.IsDisposed);
                });
                Assert.Equal("Initialization failed!", text);
            }
        }

        [Fact]
        public void SoftwareModeTakesLiftedTuioCursorsUntilTheConnectionEnds()
        {
            // TUIO positions are fractions of the window: on 800x600, (0.125,0.125) is (100,75).
            PointF[] fingers = { new PointF(0.125f, 0.125f), new PointF(0.875f, 0.125f), new PointF(0.5f, 0.75f), new PointF(0.25f, 0.875f) };
            TouchScreen ts = Calibrate(fingers);
            Assert.True(ts.IsSucceed());
            Point[] data = ts.GetRelatedData();
            // data[0] is the first target, (800/8, 600/8). The odd entries are the touches: (0.5,
            // 0.75) becomes (400,450) and (0.25, 0.875) becomes (200,525).
            Assert.Equal(new Point(100, 75), data[0]);
            Assert.Equal(new[] { new Point(100, 75), new Point(700, 75), new Point(400, 450), new Point(200, 525) },
                new[] { data[1], data[3], data[5], data[7] });

            // A single finger before the connection ends is not enough to succeed.
            Assert.False(Calibrate(fingers.Take(1).ToArray()).IsSucceed());
        }

        /// <summary>
        /// Shows TouchScreen in mode 3 on an 800x600 window against a TUIO sender on this machine
        /// that touches each finger and lifts it, then closes the connection.
        /// </summary>
        static TouchScreen Calibrate(PointF[] fingers)
        {
            // Port 0 lets the system pick a free port, which is read back when the TouchScreen is
            // built.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread sender = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Stream stream = client.GetStream();
                    for (int id = 0; id < fingers.Length; id++)
                    {
                        // Each finger is one bundle where it is alive and set, then one with no
                        // alive ids, which lifts it. fseq counts 0, 1, 2, and so on.
                        Send(stream, Bundle(Message("alive", id), Message("set", id, fingers[id].X, fingers[id].Y, 0f, 0f, 0f), Message("fseq", 2 * id)));
                        Send(stream, Bundle(Message("alive"), Message("fseq", 2 * id + 1)));
                    }
                }
            });
            // A background thread cannot keep the test process alive if no client ever connects.
            sender.IsBackground = true;
            sender.Start();

            TouchScreen ts = new TouchScreen("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 3);
            Ui.Run(() =>
            {
                ts.SetBounds(0, 0, 800, 600);
                ts.ShowDialog();
            }, 30);
            listener.Stop();
            return ts;
        }

        static void Send(Stream stream, byte[] packet)
        {
            // On a stream, each OSC packet is framed by its length as a 4-byte big-endian int.
            stream.Write(Int(packet.Length), 0, 4);
            stream.Write(packet, 0, packet.Length);
        }

        static byte[] Bundle(params byte[][] elements)
        {
            List<byte> bundle = new List<byte>(Text("#bundle"));
            // The 8-byte OSC time tag; the value 1 means "immediately".
            bundle.AddRange(new byte[] { 0, 0, 0, 0, 0, 0, 0, 1 });
            foreach (byte[] element in elements)
            {
                // Inside a bundle, each element is prefixed by its size.
                bundle.AddRange(Int(element.Length));
                bundle.AddRange(element);
            }
            return bundle.ToArray();
        }

        /// <summary>
        /// A /tuio/2Dcur message: the command, then ints and floats.
        /// </summary>
        static byte[] Message(string command, params object[] args)
        {
            List<byte> values = new List<byte>();
            string tags = ",s";
            foreach (object arg in args)
            {
                // Only int and float are handled. A double such as 0 without the f suffix fails
                // the float cast.
                tags += arg is int ? "i" : "f";
                // A float is sent as its IEEE bits, reinterpreted as an int so Int writes them
                // big-endian.
                values.AddRange(arg is int ? Int((int)arg) : Int(BitConverter.ToInt32(BitConverter.GetBytes((float)arg), 0)));
            }
            return Text("/tuio/2Dcur").Concat(Text(tags)).Concat(Text(command)).Concat(values).ToArray();
        }

        static byte[] Text(string text)
        {
            // OSC strings end in NUL and are padded to a multiple of 4. length/4+1 always leaves
            // at least one zero: "alive" takes 8 bytes, and "fseq" also takes 8.
            byte[] bytes = new byte[(text.Length / 4 + 1) * 4];
            Encoding.ASCII.GetBytes(text, 0, text.Length, bytes, 0);
            return bytes;
        }

        static byte[] Int(int value)
        {
            // Big-endian: the high byte goes first.
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
