/*
 * Reads and writes a consent flag in settings.xml, resolved against the current working directory.
 * Read returns the text of the first zugestimmt element as a bool.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;

namespace WeinRechnerWinForm.Business
{
    public static class XmlHelper
    {
        /// <summary>
        /// Throws if the file is missing, if it has no zugestimmt element, or if that element has
        /// no child node. Convert.ToBoolean accepts true or false in any letter case and throws on
        /// other text.
        /// </summary>
        public static bool Read()
        {
            XmlDataDocument xmlData = new XmlDataDocument();
            XmlNodeList xmlnode;
            int i = 0;
            string str = null;
            using (FileStream fs = new FileStream("settings.xml", FileMode.Open, FileAccess.Read))
            {
                xmlData.Load(fs);
                xmlnode = xmlData.GetElementsByTagName("zugestimmt");
                str = xmlnode[i].ChildNodes.Item(0).InnerText.Trim();
                return Convert.ToBoolean(str);
            }
        }

        /// <summary>
        /// Stores best as true or false, replacing the first child of the settings root, so the
        /// consent element is expected to come first.
        /// </summary>
        internal static void WriteSettings(bool best)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement elem;
                doc.Load("settings.xml");
                XmlNodeList xnList = doc.SelectNodes("/settings");
                XmlNode xn = xnList[0];
                elem = doc.CreateElement("zugestimmt");
                elem.InnerText = best ? "true" : "false";
                // Replaces whatever node comes first under the root, whether or not it is the
                // consent element.
                xn.ReplaceChild(elem, xn.ChildNodes.Item(0));
                doc.Save("settings.xml");
           
         }
    }
}
