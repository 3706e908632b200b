// Stand-in for the host program (not the real one): it answers from a collection XML file of
// <DVD> elements and prints one line for each call that reaches it.
using System;
using System.Collections.Generic;
using System.Xml;
using Invelos.DVDProfilerPlugin;

namespace DVDPFauxAPI
{
    public class HostAPI : IDVDProfilerAPI
    {
        private readonly XmlDocument collection = new XmlDocument();
        private int lastMenuID = 0;

        /// <summary>Registered menu items by id: text, tooltip, action id, enabled.</summary>
        public readonly Dictionary<string, string[]> MenuItems = new Dictionary<string, string[]>();
        public readonly List<int> Events = new List<int>();

        public HostAPI(string collectionFile)
        {
            collection.Load(collectionFile);
        }

        /// <summary>The collection's first disc, or null when it has none.</summary>
        public IDVDInfo FirstDVD()
        {
            XmlNode dvd = collection.SelectSingleNode("//DVD");
            return dvd == null ? null : new DVDInfo(dvd);
        }

        public string RegisterMenuItem(int FormID, int MenuID, string Text, string ToolTip, int ActionID)
        {
            string id = "menu" + (++lastMenuID);
            MenuItems[id] = new string[] { Text, ToolTip, ActionID.ToString(), "False" };
            Console.WriteLine("RegisterMenuItem {0}: {1} / {2}, action {3}", id, Text, ToolTip, ActionID);
            return id;
        }

        public void SetRegisteredMenuItemEnabled(string MenuItemID, bool Enabled)
        {
            MenuItems[MenuItemID][3] = Enabled.ToString();
            Console.WriteLine("SetRegisteredMenuItemEnabled {0}: {1}", MenuItemID, Enabled);
        }

        public void RegisterForEvent(int EventType)
        {
            if (!Events.Contains(EventType)) Events.Add(EventType);
            Console.WriteLine("RegisterForEvent {0}", EventType);
        }

        public void UnregisterMenuItem(string MenuItemID)
        {
            MenuItems.Remove(MenuItemID);
            Console.WriteLine("UnregisterMenuItem {0}", MenuItemID);
        }

        public void DecodeProfileID(string ProfileID, ref string UPC, ref int LocalityID, ref int FormatID)
        {
            string[] parts = ProfileID.Split('.');
            UPC = parts[0];
            LocalityID = parts.Length > 1 ? int.Parse(parts[1]) : 0;
            FormatID = parts.Length > 2 ? int.Parse(parts[2]) : 0;
            Console.WriteLine("DecodeProfileID {0}: UPC {1}, locality {2}, format {3}", ProfileID, UPC, LocalityID, FormatID);
        }

        public void DVDByProfileID(ref IDVDInfo DVDInfo, string ProfileID, int ExtraArg1, int ExtraArg2)
        {
            foreach (XmlNode dvd in collection.SelectNodes("//DVD"))
            {
                if (dvd["ID"] != null && dvd["ID"].InnerText == ProfileID)
                {
                    DVDInfo = new DVDInfo(dvd);
                    break;
                }
            }
            Console.WriteLine("DVDByProfileID {0}: {1}", ProfileID, DVDInfo == null ? "none" : DVDInfo.GetTitle());
        }

        public void ShowNotification(string Text, string Caption)
        {
            Console.WriteLine("ShowNotification {0}: {1}", Caption, Text);
        }

        public void RunCommandFile(string FileName)
        {
            Console.WriteLine("RunCommandFile {0}", FileName);
            foreach (string line in System.IO.File.ReadAllLines(FileName))
            {
                Console.WriteLine("  " + line);
            }
        }
    }

    /// <summary>A disc record that answers from its collection element.</summary>
    public class DVDInfo : IDVDInfo
    {
        private readonly XmlNode dvd;

        public DVDInfo(XmlNode dvd)
        {
            this.dvd = dvd;
        }

        private string Field(string name)
        {
            return dvd[name] == null ? null : dvd[name].InnerText;
        }

        public string GetProfileID() { return Field("ID"); }

        public string GetXML(bool Full) { return dvd.OuterXml; }

        public string GetTitle() { return Field("Title"); }

        public string GetSortTitle() { return Field("SortTitle"); }

        public string GetOriginalTitle() { return Field("OriginalTitle"); }
    }
}
