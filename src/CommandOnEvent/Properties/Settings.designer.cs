namespace CommandOnEvent.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""windows-1252""?>
<!--Command For Event Actions Table-->
<EventCommands>
  <Event Name=""Exception"" CommandPath="""" CommandFile="""" />
  <Event Name=""PluginUnloading"" CommandPath="""" CommandFile="""" />
  <Event Name=""CustomMenuClick"" CommandPath="""" CommandFile="""" />
  <Event Name=""CustomPluginOptions"" CommandPath="""" CommandFile="""" />
  <Event Name=""ProgramLoaded"" CommandPath=""C:\Program Files (x86)\DVD Profiler"" CommandFile=""Command.txt"" />
  <Event Name=""ProgramMinimized"" CommandPath="""" CommandFile="""" />
  <Event Name=""ProgramRestored"" CommandPath="""" CommandFile="""" />
  <Event Name=""ProgramGotFocus"" CommandPath="""" CommandFile="""" />
  <Event Name=""ProgramLostFocus"" CommandPath="""" CommandFile="""" />
  <Event Name=""ProgramLayoutSaving"" CommandPath="""" CommandFile="""" />
  <Event Name=""ProgramLayoutLoaded"" CommandPath="""" CommandFile="""" />
  <Event Name=""FormCreated"" CommandPath="""" CommandFile="""" />
  <Event Name=""FormDestroyed"" CommandPath="""" CommandFile="""" />
  <Event Name=""HostWindowClosed"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDSelected"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDEditStart"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDEditSave"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDEditSaveNoChanges"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDEditCancel"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToOwned"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToOrdered"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToWishList"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDImagesChanged"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDWatched"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDLoaned"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDDueDateChanged"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDReturned"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDHistoryEdited"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDTagsChanged"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDAdded"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDRemoved"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDRefreshed"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDImagesRefreshed"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom0"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom1"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom2"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom3"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom4"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom5"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom6"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom7"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom8"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDMovedToCustom9"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDPersonalized"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDCastEntrySelected"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDCrewEntrySelected"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDReviewed"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDPersonalizeShown"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDPersonalizedAddition"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDFlagged"" CommandPath="""" CommandFile="""" />
  <Event Name=""DVDUnflagged"" CommandPath="""" CommandFile="""" />
  <Event Name=""BulkFlagOperationStart"" CommandPath="""" CommandFile="""" />
  <Event Name=""BulkFlagOperationEnd"" CommandPath="""" CommandFile="""" />
  <Event Name=""SortOrderChanged"" CommandPath="""" CommandFile="""" />
  <Event Name=""CollectionListChanged"" CommandPath="""" CommandFile="""" />
  <Event Name=""ThemeChanged"" CommandPath="""" CommandFile="""" />
  <Event Name=""BackupStarting"" CommandPath="""" CommandFile="""" />
  <Event Name=""BackupFinished"" CommandPath="""" CommandFile="""" />
  <Event Name=""BackupCancelled"" CommandPath="""" CommandFile="""" />
  <Event Name=""RestoreStarting"" CommandPath="""" CommandFile="""" />
  <Event Name=""RestoreFinished"" CommandPath="""" CommandFile="""" />
  <Event Name=""RestoreCancelled"" CommandPath="""" CommandFile="""" />
  <Event Name=""DatabaseOpened"" CommandPath="""" CommandFile="""" />
  <Event Name=""DatabaseClosed"" CommandPath="""" CommandFile="""" />
</EventCommands>")]
        public string testxml {
            get {
                return ((string)(this["testxml"]));
            }
            set {
                this["testxml"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Binary)]
        public global::System.Collections.SortedList commandLib {
            get {
                return ((global::System.Collections.SortedList)(this["commandLib"]));
            }
            set {
                this["commandLib"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Setting {
            get {
                return ((string)(this["Setting"]));
            }
            set {
                this["Setting"] = value;
            }
        }
    }
}
