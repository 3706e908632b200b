// Stand-in for the host program's plug-in API: only the members that CommandOnEvent calls.
namespace Invelos.DVDProfilerPlugin
{
    public interface IDVDProfilerAPI
    {
        /// <summary>Returns the id of the registered item.</summary>
        string RegisterMenuItem(int FormID, int MenuID, string Text, string ToolTip, int ActionID);

        void SetRegisteredMenuItemEnabled(string MenuItemID, bool Enabled);

        void RegisterForEvent(int EventType);

        void UnregisterMenuItem(string MenuItemID);

        void DecodeProfileID(string ProfileID, ref string UPC, ref int LocalityID, ref int FormatID);

        void DVDByProfileID(ref IDVDInfo DVDInfo, string ProfileID, int ExtraArg1, int ExtraArg2);

        void ShowNotification(string Text, string Caption);

        void RunCommandFile(string FileName);
    }

    public interface IDVDInfo
    {
        string GetProfileID();

        string GetXML(bool Full);

        string GetTitle();

        string GetSortTitle();

        string GetOriginalTitle();
    }
}
