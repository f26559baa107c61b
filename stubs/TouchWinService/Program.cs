// Stand-in for the device service TouchWinService.exe, which drives the touch device; neither is
// rebuilt here. The simulated device is Device.xml beside this exe. Like the real service, it
// works in the current directory and answers through data/Message.xml.
using System;
using System.IO;
using System.Xml;

namespace TouchWinService
{
    static class Program
    {
        const string MESSAGE_PATH = "data/Message.xml";
        const string PVINFO_PATH = "INFO/PVINFO/";

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                return 1;
            }
            switch (args[0])
            {
                case "/InstallAndStart":
                case "/Start":
                case "/Stop":
                case "/Uninstall":
                    return 0;
                case "/DeviceCommand":
                    break;
                default:
                    return 1;
            }

            string devicePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.xml");
            XmlDocument device = new XmlDocument();
            device.Load(devicePath);
            XmlDocument message = new XmlDocument();
            message.Load(MESSAGE_PATH);

            switch (args.Length < 2 ? "" : args[1])
            {
                // The device reports everything but its PVINFO.
                case "3":
                case "5":
                case "6":
                case "9":
                    CopyValues(device, message, false);
                    Save(message, MESSAGE_PATH);
                    return 0;
                case "13":
                    CopyValues(device, message, true);
                    Save(message, MESSAGE_PATH);
                    return 0;
                case "12":
                    CopyValues(message, device, true);
                    Save(device, devicePath);
                    return 0;
                case "7":
                    device.SelectSingleNode("INFO/TOUCHWINMODE").InnerText = args[2];
                    Save(device, devicePath);
                    return 0;
                // Activation: the licence check of this stand-in always refuses.
                case "1":
                    Console.Error.WriteLine("TouchWinService: activation refused");
                    return 2;
                case "8":
                case "10":
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Copies each leaf value of one document into the element of the same path in the other,
        /// either only those under PVINFO or all the others.
        /// </summary>
        static void CopyValues(XmlDocument from, XmlDocument to, bool pvInfo)
        {
            foreach (XmlNode node in from.SelectNodes("//*[not(*)]"))
            {
                string path = node.Name;
                for (XmlNode parent = node.ParentNode; parent is XmlElement; parent = parent.ParentNode)
                {
                    path = parent.Name + "/" + path;
                }
                XmlNode target = to.SelectSingleNode(path);
                if (path.StartsWith(PVINFO_PATH) == pvInfo && target != null)
                {
                    target.InnerText = node.InnerText;
                }
            }
        }

        /// <summary>
        /// Writes a copy and renames it over the file, so a reader never sees half a file.
        /// </summary>
        static void Save(XmlDocument doc, string path)
        {
            string temp = path + ".tmp";
            doc.Save(temp);
            if (File.Exists(path))
            {
                File.Replace(temp, path, null);
            }
            else
            {
                File.Move(temp, path);
            }
        }
    }
}
