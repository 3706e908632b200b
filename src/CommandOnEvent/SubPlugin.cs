/*
 * Runs a user-configured command when the host program raises an event. LoadSub registers menu
 * items and every EventList event, then buildCommandLib reads EventCommands.xml into a SortedList
 * keyed by event name and saves it in the user settings. HandleEvent reads that list back from the
 * settings on each event, fills placeholders in the command arguments from the selected profile,
 * and either hands the command file to the host or starts it through the Windows shell. Menu
 * clicks go through HandleMenuClick, which rebuilds the list after a reload or after an editor
 * closes. Each list entry is a three-string array: file path, type and arguments.
 */
using System;
using System.Collections;
using System.IO;

namespace CommandOnEvent {
    public class SubPlugin : DVDPFauxAPI.FauxAPI {
        /// <summary>
        /// Code of the most recent event passed to HandleEvent.
        /// </summary>
        private int lastEvent = 0;
        /// <summary>
        /// Entry point for every registered event. CustomMenuClick is sent to HandleMenuClick; any
        /// other code is turned into its EventList name and looked up in the saved command list.
        /// Any exception, including one passed back from a menu action, ends in a message box
        /// rather than leaving this method, and the process object is disposed in every case.
        /// </summary>
        public void HandleEvent(int EventType, object EventData) {
            lastEvent = EventType;
            // Refreshes the field from the settings, so the entries written by buildCommandLib, or
            // restored by LoadSub's config.Reload, are the ones matched.
            commandLib = config.commandLib;
            Exception locxcep = null;
            // Created before the try so the catch can kill it and the finally can dispose it,
            // whichever branch ran.
            System.Diagnostics.Process prog = new System.Diagnostics.Process();

            try {
                if (EventType == (int)EventList.CustomMenuClick)
                {
                    // EventData carries the menu action ID given at registration (1, 2 or 3). It
                    // is parsed from text, so a non-numeric value throws FormatException into the
                    // catch below.
                    HandleMenuClick(int.Parse(EventData.ToString()), out locxcep);
                    if (locxcep != null)
                        throw locxcep;
                }
                else if (config.commandLib != null)
                {
                    // Maps the numeric code back to its enum name, e.g. 402 gives "DVDEditSave",
                    // which must equal an Event Name attribute in the XML. A code with no
                    // EventList member gives null, which SortedList.ContainsKey rejects with
                    // ArgumentNullException, ending in the message box.
                    string eventName = Enum.GetName(typeof(EventList), EventType);
                    if (commandLib.ContainsKey(eventName))
                    {
                        int localityId = 0, formatId = 0;
                        string pid = EventData?.ToString() ?? "";
                        string upc = "";
                        // Entry layout set by buildCommandLib: [0] is CommandPath\CommandFile, [1]
                        // is the Type attribute and [2] is the Args attribute. Only the file path
                        // gets a plain, case-sensitive {pid} replacement; the arguments go through
                        // symbolsub.
                        string[] eventCommand = (string[])commandLib.GetByIndex(commandLib.IndexOfKey(eventName));
                        string commandFile = eventCommand[0].Replace("{pid}", pid);
                        string commandWith = eventCommand[1];
                        string commandArgs = eventCommand[2];

                        // Profile placeholders are filled only when the event data is a string.
                        // DecodeProfileID splits it into UPC, locality and format through the ref
                        // parameters.
                        if (EventData != null && EventData.GetType().UnderlyingSystemType == typeof(string))
                        {
                            DVDPFauxAPI.FauxAPI.DVDProfilerAPI.DecodeProfileID(pid, ref upc, ref localityId, ref formatId);

                            if (!string.IsNullOrEmpty(pid))
                            {
                                // Substitution needs dVDInfo to hold a profile already.
                                // DVDByProfileID then loads the event's pid into it, so the title
                                // fields below describe that profile. Otherwise the profile
                                // placeholders stay as typed.
                                if (dVDInfo != null && !string.IsNullOrEmpty(dVDInfo.GetProfileID()))
                                {
                                    DVDPFauxAPI.FauxAPI.DVDProfilerAPI.DVDByProfileID(ref dVDInfo, pid, -1, -1);
                                    string strGetXML = dVDInfo.GetXML(true);
                                    // symbolsub treats the placeholder as a case-insensitive
                                    // regex, so {TITLE} is replaced as well. The replacement text
                                    // is inserted as it is, so a title containing "$1" is kept.
                                    symbolsub(ref commandArgs, "{pid}", pid);
                                    symbolsub(ref commandArgs, "{xml}", strGetXML);
                                    symbolsub(ref commandArgs, "{title}", dVDInfo.GetTitle() ?? "");
                                    symbolsub(ref commandArgs, "{sorttitle}", dVDInfo.GetSortTitle() ?? "");
                                    symbolsub(ref commandArgs, "{originaltitle}", dVDInfo.GetOriginalTitle() ?? "");
                                    symbolsub(ref commandArgs, "{upc}", upc ?? "");
                                    symbolsub(ref commandArgs, "{localityID}", localityId.ToString());
                                    // Pulls the locality description out of the profile XML. The
                                    // greedy group runs to the last closing tag on the same line,
                                    // e.g. <ID_LocalityDesc>United States</ID_LocalityDesc> yields
                                    // United States. No match leaves {localityDesc} unreplaced.
                                    System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(@"<ID_LocalityDesc>(.*)</ID_LocalityDesc>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                    if (rg.IsMatch(strGetXML))
                                    {
                                        symbolsub(ref commandArgs, "{localityDesc}", rg.Match(strGetXML).Groups[1].Value);
                                    }
                                }
                            }
                        }
                        // Applied for every matched event, including those with no profile data,
                        // in the current culture's date and time format.
                        symbolsub(ref commandArgs, "{datetime}", DateTime.Now.ToString());

                        // Any Type other than "windows" (compared case-insensitively), including
                        // an empty one, hands the file to the host's command runner, but only if
                        // the file exists. The substituted arguments are not used on that path.
                        if (commandWith.ToLower() != "windows")
                        {
                            if (System.IO.File.Exists(commandFile))
                            {
                                DVDPFauxAPI.FauxAPI.DVDProfilerAPI.RunCommandFile(commandFile);
                            }
                        }
                        else
                        {
                            // The shell opens the file with its associated program. The whole
                            // argument string is wrapped in one pair of quotes, so it is passed as
                            // one quoted argument.
                            prog.StartInfo.FileName = commandFile;
                            prog.StartInfo.Arguments = '"' + commandArgs + '"';
                            prog.StartInfo.UseShellExecute = true;
                            prog.StartInfo.Verb = "open";
                            prog.Start();
                            // Lets the host UI process pending messages, then pauses this handler
                            // for one second. The started process is not waited on.
                            System.Windows.Forms.Application.DoEvents();
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                }
            } catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, "SubPlugin Event Exception");
                // If Start failed, the Process has no associated process, so HasExited throws
                // InvalidOperationException, which is swallowed here. A process that has already
                // exited is left alone.
                try {
                    if (!prog.HasExited) {
                        prog.Kill();
                    }
                } catch (InvalidOperationException) { }
            } finally {
                prog.Dispose();
            }
        }

        private bool ifGUI = false;  //if GUI version exists, use it, otherwise use basic XML version for config
        /// <summary>
        /// Menu item handles returned by RegisterMenuItem. They stay empty unless registered, and
        /// UnregisterMenuItem relies on that to skip them. One LoadSub call sets either the raw XML
        /// pair or the configurator item.
        /// </summary>
        string MenuLoadCmds = "";
        /// <summary>
        /// Action IDs passed to RegisterMenuItem and matched by the switch in HandleMenuClick.
        /// </summary>
        public const int MenuAIDLoadCmds = 1;
        string MenuEditCmds = "";
        public const int MenuAIDEditCmds = 2;
        string MenuCyveLinConfig = "";
        public const int MenuAIDGSyrenConfig = 3;
        /// <summary>
        /// Maps each event name to its three-string entry. buildCommandLib replaces it as a whole,
        /// and HandleEvent reassigns it from the settings.
        /// </summary>
        SortedList commandLib = new SortedList();
        /// <summary>
        /// Reused by buildCommandLib for each parse; getCommandXml uses its own local document.
        /// </summary>
        System.Xml.XmlDocument cmddoc = new System.Xml.XmlDocument();
        DVDPFauxAPI.FauxAPI.SubPlugin myplugin = new DVDPFauxAPI.FauxAPI.SubPlugin();
        string subpluginPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Subplugins";
        string CyveLinExePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Subplugins\CommandOnEventGUI";
        /// <summary>
        /// Folder that holds EventCommands.xml when the configurator executable is present.
        /// </summary>
        string CyveLinConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CommandOnEvent";
        /// <summary>
        /// Folder that holds EventCommands.xml in raw XML mode; the Edit menu opens the same file
        /// in Notepad.
        /// </summary>
        string xmlPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\DVD Profiler";
        /// <summary>
        /// Static, so every instance shares one settings object. Its commandLib is user-scoped and
        /// stored in binary form, which keeps the list between sessions.
        /// </summary>
        internal static Properties.Settings config = new Properties.Settings();
        public const string xmlHeader = @"<?xml version=""1.0"" encoding=""windows-1252""?>" + @"<!--Command For Event Actions Table-->";
        /// <summary>
        /// Called by the host to start the subplugin. Reload runs first, so HandleEvent has the
        /// last saved list even if no valid XML file is found later. With a null API only the name
        /// and version fields are set. Any failure is returned through loadexcep, with the original
        /// as inner exception, instead of being thrown.
        /// </summary>
        public void LoadSub(ref Invelos.DVDProfilerPlugin.IDVDProfilerAPI DVDProAPI, ref DVDPFauxAPI.FauxAPI.SubPlugin subplugin, out Exception loadexcep) {
            loadexcep = null;
            config.Reload();
            try {
                #region Define Plugin instance
                subplugin.myname = "Command On Event";
                subplugin.author = "Alex Sample";
                subplugin.company = "Sample Tools Co";
                subplugin.VersionMajor = 1;
                subplugin.VersionMinor = 6;
                #endregion
                if (DVDProAPI != null) {
                    #region Register Myself
                    myplugin = subplugin;
                    #endregion
                    #region Check for GUI
                    // Whether the configurator is present decides both the menu offered and,
                    // through ifGUI, which folder buildCommandLib reads.
                    if (System.IO.File.Exists(CyveLinExePath + @"\CommandOnEventGUI.exe"))
                    {
                      ifGUI = true;
                      MenuCyveLinConfig = DVDProAPI.RegisterMenuItem(
                        0 // form id
                            , 0    // menu id
                            , "Event Commands"      // Text of the menu item
                            , "CyveLin Configurator"     // Text for tooltip on mouse hover event
                            , MenuAIDGSyrenConfig    // any ID you want for each menu item
                        );
                      DVDProAPI.SetRegisteredMenuItemEnabled(MenuCyveLinConfig, true);
                    }
                    else
                    {
                      ifGUI = false;
                      MenuLoadCmds = DVDProAPI.RegisterMenuItem(
                        0 // form id
                            , 0    // menu id
                            , "Event Commands"      // Text of the menu item
                            , "Load Raw Xml"     // Text for tooltip on mouse hover event
                            , MenuAIDLoadCmds    // any ID you want for each menu item
                        );
                      DVDProAPI.SetRegisteredMenuItemEnabled(MenuLoadCmds, true);
                      MenuEditCmds = DVDProAPI.RegisterMenuItem(
                        0 // form id
                            , 0    // menu id
                            , "Event Commands"      // Text of the menu item
                            , "Edit Raw Xml"     // Text for tooltip on mouse hover event
                            , MenuAIDEditCmds    // any ID you want for each menu item
                        );
                      DVDProAPI.SetRegisteredMenuItemEnabled(MenuEditCmds, true);
                    }
                    #endregion
                    #region register for events
                    // Every EventList value is registered, so HandleEvent may be called for any of
                    // them. Only names that have an entry in the command list run anything.
                    DVDProAPI.RegisterForEvent((int)EventList.Exception);
                    DVDProAPI.RegisterForEvent((int)EventList.PluginUnloading);

                    DVDProAPI.RegisterForEvent((int)EventList.CustomMenuClick);
                    DVDProAPI.RegisterForEvent((int)EventList.CustomPluginOptions);

                    DVDProAPI.RegisterForEvent((int)EventList.ProgramLoaded);
                    DVDProAPI.RegisterForEvent((int)EventList.ProgramMinimized);
                    DVDProAPI.RegisterForEvent((int)EventList.ProgramRestored);
                    DVDProAPI.RegisterForEvent((int)EventList.ProgramGotFocus);
                    DVDProAPI.RegisterForEvent((int)EventList.ProgramLostFocus);
                    DVDProAPI.RegisterForEvent((int)EventList.ProgramLayoutSaving);
                    DVDProAPI.RegisterForEvent((int)EventList.ProgramLayoutLoaded);

                    DVDProAPI.RegisterForEvent((int)EventList.FormCreated);
                    DVDProAPI.RegisterForEvent((int)EventList.FormDestroyed);
                    DVDProAPI.RegisterForEvent((int)EventList.HostWindowClosed);

                    DVDProAPI.RegisterForEvent((int)EventList.DVDSelected);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDEditStart);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDEditSave);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDEditSaveNoChanges);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDEditCancel);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToOwned);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToOrdered);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToWishList);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDImagesChanged);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDWatched);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDLoaned);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDDueDateChanged);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDReturned);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDHistoryEdited);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDTagsChanged);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDAdded);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDRemoved);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDRefreshed);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDImagesRefreshed);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom0);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom1);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom2);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom3);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom4);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom5);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom6);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom7);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom8);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDMovedToCustom9);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDPersonalized);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDCastEntrySelected);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDCrewEntrySelected);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDReviewed);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDPersonalizeShown);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDPersonalizedAddition);

                    DVDProAPI.RegisterForEvent((int)EventList.DVDFlagged);
                    DVDProAPI.RegisterForEvent((int)EventList.DVDUnflagged);
                    DVDProAPI.RegisterForEvent((int)EventList.BulkFlagOperationStart);
                    DVDProAPI.RegisterForEvent((int)EventList.BulkFlagOperationEnd);

                    DVDProAPI.RegisterForEvent((int)EventList.SortOrderChanged);
                    DVDProAPI.RegisterForEvent((int)EventList.CollectionListChanged);

                    DVDProAPI.RegisterForEvent((int)EventList.ThemeChanged);

                    DVDProAPI.RegisterForEvent((int)EventList.BackupStarting);
                    DVDProAPI.RegisterForEvent((int)EventList.BackupFinished);
                    DVDProAPI.RegisterForEvent((int)EventList.BackupCancelled);
                    DVDProAPI.RegisterForEvent((int)EventList.RestoreStarting);
                    DVDProAPI.RegisterForEvent((int)EventList.RestoreFinished);
                    DVDProAPI.RegisterForEvent((int)EventList.RestoreCancelled);
                    DVDProAPI.RegisterForEvent((int)EventList.DatabaseOpened);
                    DVDProAPI.RegisterForEvent((int)EventList.DatabaseClosed);

                    #endregion
                    // Runs last, after ifGUI is known, because that flag picks the XML folder.
                    buildCommandLib(ifGUI);
                }
            } catch (Exception ex) {
                loadexcep = new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Unregisters whichever menu items LoadSub created; handles left empty are skipped.
        /// Nothing here sets unloadxcep, so it is returned null.
        /// </summary>
        public void UnLoadSub(DVDPFauxAPI.FauxAPI.SubPlugin subplugin, out Exception unloadxcep) {
            #region UnRegister myself
            unloadxcep = null;
            UnregisterMenuItem(ref MenuLoadCmds);
            UnregisterMenuItem(ref MenuEditCmds);
            UnregisterMenuItem(ref MenuCyveLinConfig);
            #endregion
        }

        /// <summary>
        /// Replaces every case-insensitive match of findStr, which is read as a regex pattern, with
        /// newStr. For example, inStr "-t {Title}" with findStr "{title}" and newStr "Alien"
        /// becomes "-t Alien". No match leaves inStr as it was.
        /// </summary>
        private void symbolsub(ref string inStr, string findStr, string newStr) {
            System.Text.RegularExpressions.Regex sy = new System.Text.RegularExpressions.Regex(findStr, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            inStr = sy.Replace(inStr, m => newStr);
        }
        /// <summary>
        /// Performs the menu action whose ID was registered in LoadSub; an unknown ID does nothing.
        /// Both editor actions block until the launched program exits, then rebuild the command
        /// list so the edits take effect at once. Errors come back through clickxcep, which
        /// HandleEvent rethrows.
        /// </summary>
        private void HandleMenuClick(int MenuEventID, out Exception clickxcep) {
            System.Diagnostics.Process prog = new System.Diagnostics.Process();
            clickxcep = null;
            try {
                switch (MenuEventID) {
                    case MenuAIDLoadCmds:
                        buildCommandLib(ifGUI);
                        DVDPFauxAPI.FauxAPI.DVDProfilerAPI.ShowNotification("Event Commands Refreshed.", "Success");
                        break;
                    case MenuAIDEditCmds:
                        System.Windows.Forms.Application.DoEvents();
                        prog.StartInfo.FileName = "Notepad.exe";
                        prog.StartInfo.Arguments = xmlPath + @"\EventCommands.xml";
                        prog.StartInfo.Verb = "open";
                        prog.Start();
                        System.Threading.Thread.Sleep(1000);
                        System.Windows.Forms.Application.DoEvents();
                        // Blocks the host's thread until Notepad closes, because rebuilding before
                        // then would read the old file.
                        prog.WaitForExit();
                        buildCommandLib(ifGUI);
                        break;
                    case MenuAIDGSyrenConfig:
                        System.Windows.Forms.Application.DoEvents();
                        prog.StartInfo.FileName = CyveLinExePath + @"\CommandOnEventGUI.exe";
                        prog.StartInfo.Verb = "open";
                        prog.Start();
                        System.Threading.Thread.Sleep(1000);
                        System.Windows.Forms.Application.DoEvents();
                        prog.WaitForExit();
                        // Rebuilds from the configurator's folder, since ifGUI is true whenever
                        // this menu item exists.
                        buildCommandLib(ifGUI);
                        break;
                }
            } catch (Exception ex) {
                clickxcep = new Exception(ex.Message, ex);
                try {
                    if (!prog.HasExited) {
                        prog.Kill();
                    }
                } catch (InvalidOperationException) { }
            } finally {
                prog.Dispose();
            }
        }
        /// <summary>
        /// Returns the file's text only if the file exists and parses as XML. A missing or
        /// malformed file gives "", which buildCommandLib treats as no change. The parse is only a
        /// check, and its document is discarded.
        /// </summary>
        private string getCommandXml(string path) {
            string xml = "";
            if (System.IO.File.Exists(path)) {
                xml = System.IO.File.ReadAllText(path);
                try {
                    System.Xml.XmlDocument cmddoc = new System.Xml.XmlDocument();
                    cmddoc.LoadXml(xml);
                } catch (Exception) {
                    xml = "";
                }
            }
            return xml;
        }

        /// <summary>
        /// Rebuilds the event-to-command list from EventCommands.xml and saves it to the settings.
        /// An empty result from getCommandXml leaves both the field and the saved list untouched.
        /// Entries are read from /EventCommands/Event, and a missing attribute becomes "".
        /// </summary>
        private void buildCommandLib(bool ifGUI) {
            string cmdXml = "";
            if (ifGUI) cmdXml = getCommandXml(CyveLinConfigPath + @"\EventCommands.xml");
            else cmdXml = getCommandXml(xmlPath + @"\EventCommands.xml");
            if (cmdXml != "") {
                cmddoc.LoadXml(cmdXml);
                System.Xml.XmlNodeList evts = cmddoc.SelectNodes("/EventCommands/Event");
                if (evts != null) {
                    commandLib = new SortedList();
                    foreach (System.Xml.XmlNode evt in evts) {
                        try {
                            string EventName = (evt.Attributes["Name"] == null) ? "" : evt.Attributes["Name"].Value;
                            string CommandPath = (evt.Attributes["CommandPath"] == null) ? "" : evt.Attributes["CommandPath"].Value;
                            string CommandFile = (evt.Attributes["CommandFile"] == null) ? "" : evt.Attributes["CommandFile"].Value;
                            string CommandWith = (evt.Attributes["Type"] == null) ? "" : evt.Attributes["Type"].Value;
                            string CommandArgs = (evt.Attributes["Args"] == null) ? "" : evt.Attributes["Args"].Value;
                            // Events without a Name are skipped. A repeated Name makes
                            // SortedList.Add throw, and the empty catch ignores it, so the first
                            // entry for a name wins.
                            if (EventName != "") {
                                // For example, CommandPath="C:\Tools" with CommandFile="run.txt"
                                // gives the path C:\Tools\run.txt. With neither attribute the path
                                // is a lone backslash.
                                commandLib.Add(EventName, new string[] { CommandPath + @"\" + CommandFile, CommandWith, CommandArgs });
                            }
                        } catch (Exception) { }
                    }
                    // Saving lets the list survive a restart, because LoadSub's Reload restores it
                    // before any XML is read.
                    config.commandLib = commandLib;
                    config.Save();
                }
            }
        }

        /// <summary>
        /// Skips null or empty handles, which belong to menu items that were never registered.
        /// </summary>
        private void UnregisterMenuItem(ref string menu) {
            if (!string.IsNullOrEmpty(menu)) DVDPFauxAPI.FauxAPI.DVDProfilerAPI.UnregisterMenuItem(menu);
        }
    }

    /// <summary>
    /// Numeric event codes registered with the host and compared with HandleEvent's EventType. The
    /// member names also serve as the Name keys in EventCommands.xml, because HandleEvent looks
    /// them up with Enum.GetName.
    /// </summary>
    internal enum EventList {
        Exception = 0
        , PluginUnloading = 1
        , CustomMenuClick = 100
        , CustomPluginOptions = 101
        , ProgramLoaded = 200
        , ProgramMinimized = 201
        , ProgramRestored = 202
        , ProgramGotFocus = 203
        , ProgramLostFocus = 204
        , ProgramLayoutSaving = 205
        , ProgramLayoutLoaded = 206
        , FormCreated = 300
        , FormDestroyed = 301
        , HostWindowClosed = 302
        , DVDSelected = 400
        , DVDEditStart = 401
        , DVDEditSave = 402
        , DVDEditSaveNoChanges = 428
        , DVDEditCancel = 403
        , DVDMovedToOwned = 404
        , DVDMovedToOrdered = 405
        , DVDMovedToWishList = 406
        , DVDImagesChanged = 407
        , DVDWatched = 408
        , DVDLoaned = 409
        , DVDDueDateChanged = 410
        , DVDReturned = 411
        , DVDHistoryEdited = 412
        , DVDTagsChanged = 413
        , DVDAdded = 414
        , DVDRemoved = 415
        , DVDRefreshed = 416
        , DVDImagesRefreshed = 417
        , DVDMovedToCustom0 = 418
        , DVDMovedToCustom1 = 419
        , DVDMovedToCustom2 = 420
        , DVDMovedToCustom3 = 421
        , DVDMovedToCustom4 = 422
        , DVDMovedToCustom5 = 423
        , DVDMovedToCustom6 = 424
        , DVDMovedToCustom7 = 425
        , DVDMovedToCustom8 = 426
        , DVDMovedToCustom9 = 427
        , DVDPersonalized = 429
        , DVDCastEntrySelected = 430
        , DVDCrewEntrySelected = 431
        , DVDReviewed = 432
        , DVDPersonalizeShown = 433
        , DVDPersonalizedAddition = 434
        , DVDFlagged = 500
        , DVDUnflagged = 501
        , BulkFlagOperationStart = 502
        , BulkFlagOperationEnd = 503
        , SortOrderChanged = 600
        , CollectionListChanged = 601
        , ThemeChanged = 700
        , BackupStarting = 800
        , BackupFinished = 801
        , BackupCancelled = 802
        , RestoreStarting = 803
        , RestoreFinished = 804
        , RestoreCancelled = 805
        , DatabaseOpened = 806
        , DatabaseClosed = 807
    };
}
