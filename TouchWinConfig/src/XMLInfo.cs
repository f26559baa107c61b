/*
 * Keeps one in-memory XML document shared by all callers, loaded and saved by path. Values are
 * read and written through colon-separated paths, and each segment is an XPath evaluated under the
 * node the previous one found. RunCommand writes a command and parameter into the document, saves
 * it to data/Message.xml and may then signal an event.
 */
using System;
using System.Xml;
using PInvoke;

namespace TouchWinConfig
{
    static class XMLInfo
    {
        static XmlDocument msgInfoXml = new XmlDocument();
        public static void Load(string path)
        {
            msgInfoXml.Load(path);
        }
        public static void Save(string path)
        {
            msgInfoXml.Save(path);
        }
        public static void SetInfo(string node, string value)
        {
            // For example, INFO:COMMAND selects INFO from the root, then its COMMAND child.
            string[] strAry = node.Split(new char[]{':'});

            if (strAry.Length < 1)
            {
                return;
            }
            try
            {
                XmlNode xmNode = null;
                for(int i=0;i<strAry.Length;i++)
                {
                    // Only the first segment is searched from the document root. Once a segment
                    // finds nothing, the next one throws and the catch below leaves the document
                    // unchanged.
                    if(i == 0)
                    {
                        xmNode = msgInfoXml.SelectSingleNode(strAry[0]);
                    }
                    else
                    {
                        xmNode = xmNode.SelectSingleNode(strAry[i]);
                    }
                }
                // Only the in-memory document changes. Save must be called to persist the new
                // text.
                xmNode.InnerText = value;
            }
            catch
            {
            }

        }
        public static string GetInfo(string node)
        {
            string[] strAry = node.Split(new char[] { ':' });
            string strVal = "";

            if (strAry.Length < 1)
            {
                return strVal;
            }

            try
            {
                XmlNode xmNode = null;
                for (int i = 0; i < strAry.Length; i++)
                {
                    if(i == 0)
                    {
                        xmNode = msgInfoXml.SelectSingleNode(strAry[0]);
                    }
                    else
                    {
                        xmNode = xmNode.SelectSingleNode(strAry[i]);
                    }
                }
                // A segment that matches nothing makes a later step throw, so an empty string
                // comes back rather than an error.
                strVal = xmNode.InnerText;
            }
            catch
            {
            }
            return strVal;
        }
        public static void RunCommand(string cmd, string param, IntPtr hEvent)
        {
            // There is no catch here, so a missing INFO, COMMAND or PARAM node throws to the
            // caller.
            XmlNode xmINFO = msgInfoXml.SelectSingleNode("INFO");
            xmINFO.SelectSingleNode("COMMAND").InnerText = cmd;
            xmINFO.SelectSingleNode("PARAM").InnerText = param;
            // This relative path is resolved against the working directory, which Program.Main
            // sets to the startup folder.
            msgInfoXml.Save("data/Message.xml");

            // The event is signalled only after the save, so anything waiting on it reads the new
            // command.
            if (hEvent != IntPtr.Zero)
            {
                PInvoke_Kernel32.SetEvent(hEvent);
            }
        }
    }
}
