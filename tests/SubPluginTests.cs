using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDPFauxAPI;
using Invelos.DVDProfilerPlugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommandOnEvent.Tests
{
    /// <summary>
    /// SubPlugin loaded on the stand-in host as the example host loads it. HOME is a fresh
    /// folder for the run, and each test writes the EventCommands.xml it needs.
    /// </summary>
    public class SubPluginTests : IDisposable
    {
        const string Collection = "<Collection>"
            + "<DVD><ID>085391163926.37</ID><Title>First</Title><SortTitle>First, The</SortTitle><OriginalTitle>Premier</OriginalTitle><ID_LocalityDesc>United States</ID_LocalityDesc></DVD>"
            + "<DVD><ID>5050582721478.2</ID><Title>Second</Title><SortTitle>Second, A</SortTitle><OriginalTitle>Zweite</OriginalTitle><ID_LocalityDesc>United Kingdom</ID_LocalityDesc></DVD>"
            + "</Collection>";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own random folder for
        /// the collection and command files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// These paths are the same for every test on the machine: the raw table under the personal
        /// folder, the configurator's table under application data.
        /// </summary>
        readonly string rawXml = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DVD Profiler", "EventCommands.xml");
        readonly string guiXml = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CommandOnEvent", "EventCommands.xml");
        /// <summary>
        /// When this folder holds CommandOnEventGUI, the plugin uses the configurator's menu and
        /// table instead of the raw XML ones; Dispose deletes it so later tests are back in raw
        /// mode.
        /// </summary>
        readonly string guiFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Subplugins");
        HostAPI host;
        SubPlugin plugin;
        Exception loadError;

        public SubPluginTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "collection.xml"), Collection);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            if (Directory.Exists(guiFolder)) Directory.Delete(guiFolder, true);
            if (File.Exists(rawXml)) File.Delete(rawXml);
        }

        static void WriteCommands(string path, string events)
        {
            // The table's folder may not exist yet, so it is created first; the new text replaces
            // any earlier table.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "<EventCommands>" + events + "</EventCommands>");
        }

        string CommandFile(string name, string text)
        {
            File.WriteAllText(Path.Combine(dir, name), text);
            return "CommandPath=\"" + dir + "\" CommandFile=\"" + name + "\"";
        }

        /// <summary>A DVDWatched entry whose command file NAME.txt holds NAME.</summary>
        string WatchedCommand(string name)
        {
            return "<Event Name=\"DVDWatched\" " + CommandFile(name + ".txt", name) + " Type=\"cmd\" />";
        }

        void Load()
        {
            // Mirrors the example host: a fresh host from the test collection, the static host set
            // before LoadSub, and the first disc as the current one; load output is discarded and
            // any load exception is kept in loadError.
            host = new HostAPI(Path.Combine(dir, "collection.xml"));
            IDVDProfilerAPI api = host;
            FauxAPI.DVDProfilerAPI = host;
            plugin = new SubPlugin();
            plugin.dVDInfo = host.FirstDVD();
            FauxAPI.SubPlugin record = new FauxAPI.SubPlugin();
            Capture(() => plugin.LoadSub(ref api, ref record, out loadError));
        }

        static string Capture(Action action)
        {
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Console.Out is restored in finally so a throwing action does not leave later output
            // captured.
            try { action(); } finally { Console.SetOut(stdout); }
            return output.ToString();
        }

        /// <summary>Delivers an event; the caption of a message box it shows, which is closed, comes back in box.</summary>
        string Deliver(int eventType, object data, out string box)
        {
            string shown = null;
            // A WinForms timer ticks only while a message loop runs, and a modal message box
            // opened by HandleEvent runs one. About 200 ms in, the tick closes every open form and
            // keeps the last caption. When no box appears, box normally stays null.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The forms are copied to a list first because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        shown = form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                string output = Capture(() => plugin.HandleEvent(eventType, data));
                box = shown;
                return output;
            }
        }

        string Deliver(int eventType, object data)
        {
            string box;
            string output = Deliver(eventType, data, out box);
            // This overload fails the test if any message box appeared.
            Assert.Null(box);
            return output;
        }

        [Fact]
        public void LoadWithNoHostSetsOnlyTheIdentity()
        {
            // The host is published only through FauxAPI while LoadSub gets a null API. The plugin
            // must still fill the identity record, with no menus, no events and no error.
            FauxAPI.DVDProfilerAPI = host = new HostAPI(Path.Combine(dir, "collection.xml"));
            IDVDProfilerAPI api = null;
            FauxAPI.SubPlugin record = new FauxAPI.SubPlugin();
            new SubPlugin().LoadSub(ref api, ref record, out loadError);

            Assert.Null(loadError);
            Assert.Equal(new object[] { "Command On Event", "Alex Sample", "Sample Tools Co", 1, 6 },
                new object[] { record.myname, record.author, record.company, record.VersionMajor, record.VersionMinor });
            Assert.Empty(host.MenuItems);
            Assert.Empty(host.Events);
        }

        [Fact]
        public void LoadRegistersRawXmlMenusAndEveryEventAndBuildsTheTable()
        {
            // Two entries share the Name DVDAdded and a third has no Name; loading must still
            // succeed.
            WriteCommands(rawXml, "<Event " + CommandFile("first.txt", "first") + " Name=\"DVDAdded\" Type=\"cmd\" />"
                + "<Event " + CommandFile("second.txt", "second") + " Name=\"DVDAdded\" Type=\"cmd\" />"
                + "<Event " + CommandFile("noname.txt", "noname") + " Type=\"cmd\" />");
            Load();

            Assert.Null(loadError);
            // Without the configurator folder, the two raw XML items are registered enabled with
            // action ids 1 and 2; each value joins tooltip, action id and enabled flag.
            Assert.Equal(new[] { "Load Raw Xml|1|True", "Edit Raw Xml|2|True" },
                host.MenuItems.Values.Select(m => m[1] + "|" + m[2] + "|" + m[3]));
            // The plugin's EventList enum is looked up by name. Every one of its values must be
            // registered, whichever events the table names.
            Type eventList = typeof(SubPlugin).Assembly.GetType("CommandOnEvent.EventList");
            Assert.Equal(Enum.GetValues(eventList).Cast<int>().OrderBy(e => e), host.Events.OrderBy(e => e));
            // A duplicate Name keeps the first entry.
            Assert.Contains("first.txt" + Environment.NewLine + "  first", Deliver(414, null));
        }

        [Fact]
        public void WindowsTypeStartsTheProgramWithTheDiscsPlaceholdersFilled()
        {
            string args = Path.Combine(dir, "args.txt");
            // The script records its arguments in args.txt; it needs sh and chmod to run.
            File.WriteAllText(Path.Combine(dir, "args.sh"), "#!/bin/sh\necho \"$@\" > '" + args + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "args.sh")).WaitForExit();
            WriteCommands(rawXml, "<Event Name=\"DVDSelected\" CommandPath=\"" + dir + "\" CommandFile=\"args.sh\" Type=\"Windows\""
                + " Args=\"{pid}|{title}|{sorttitle}|{originaltitle}|{upc}|{localityID}|{localityDesc}\" />");
            Load();

            // The data is the second disc's profile ID, so the placeholders are filled from that
            // disc rather than the first one set at load. For example, {upc} 5050582721478 and
            // {localityID} 2 come from splitting the ID.
            Deliver(400, "5050582721478.2");
            // The started program is not waited for, so the test polls for args.txt up to 50 times
            // at 100 ms, five seconds in all.
            for (int i = 0; i < 50 && !File.Exists(args); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("5050582721478.2|Second|Second, A|Zweite|5050582721478|2|United Kingdom", File.ReadAllText(args).Trim());
        }
        [Fact]
        public void OtherTypeHandsAnExistingCommandFileToTheHostAndSkipsAMissingOne()
        {
            WriteCommands(rawXml, "<Event Name=\"DVDWatched\" " + CommandFile("watched.txt", "line one\nline two") + " Type=\"cmd\" />"
                + "<Event Name=\"DVDLoaned\" CommandPath=\"" + dir + "\" CommandFile=\"missing.txt\" Type=\"cmd\" />");
            Load();

            Assert.Contains("RunCommandFile " + dir + "\\watched.txt" + Environment.NewLine + "  line one" + Environment.NewLine + "  line two", Deliver(408, "5050582721478.2"));
            // The DVDLoaned entry, reached by 409, names a file that does not exist, so the host
            // is never asked to run it.
            Assert.DoesNotContain("RunCommandFile", Deliver(409, "5050582721478.2"));
        }

        [Fact]
        public void LoadMenuReloadsTheTableAndKeepsItWhenTheFileIsMalformed()
        {
            WriteCommands(rawXml, WatchedCommand("old"));
            Load();
            WriteCommands(rawXml, WatchedCommand("new"));

            // Event 100 carries the menu action id as data; action 1 rereads the file that changed
            // after load.
            Assert.Contains("ShowNotification Success: Event Commands Refreshed.", Deliver(100, "1"));
            Assert.Contains("new.txt", Deliver(408, null));
            // An unclosed root makes the file unreadable; reloading must leave the table from the
            // last good load in place.
            File.WriteAllText(rawXml, "<EventCommands>");
            Deliver(100, "1");
            Assert.Contains("new.txt", Deliver(408, null));
        }

        [Fact]
        public void EditMenuStartsTheEditorAndReloadsAfterItExits()
        {
            WriteCommands(rawXml, WatchedCommand("old"));
            Load();
            WriteCommands(rawXml, WatchedCommand("edited"));

            // Action 2 starts the editor; the next delivery already sees the rewritten table, so
            // the reload is done before HandleEvent returns.
            Deliver(100, "2");
            Assert.Contains("edited.txt", Deliver(408, null));
        }

        [Fact]
        public void WithTheConfiguratorItsMenuStartsItAndReloadsFromItsFolder()
        {
            Directory.CreateDirectory(Path.Combine(guiFolder, "CommandOnEventGUI"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "CommandOnEventGUI", "CommandOnEventGUI.exe"),
                Path.Combine(guiFolder, "CommandOnEventGUI", "CommandOnEventGUI.exe"));
            WriteCommands(rawXml, WatchedCommand("raw"));
            WriteCommands(guiXml, WatchedCommand("gui"));
            Load();

            // With the configurator present, only its item with action 3 is registered, and the
            // table comes from the application data file rather than the raw one.
            Assert.Equal(new[] { "CyveLin Configurator|3|True" }, host.MenuItems.Values.Select(m => m[1] + "|" + m[2] + "|" + m[3]));
            Assert.Contains("gui.txt", Deliver(408, null));
            WriteCommands(guiXml, WatchedCommand("configured"));
            Deliver(100, "3");
            Assert.Contains("configured.txt", Deliver(408, null));
        }

        [Fact]
        public void EventErrorsAreShownInAMessageBoxAndHandlingGoesOn()
        {
            WriteCommands(rawXml, WatchedCommand("watched"));
            Load();
            string box;

            // A non-numeric action id and the unregistered event 999 each end in a box with this
            // caption, and event handling goes on afterwards.
            Deliver(100, "not a number", out box);
            Assert.Equal("SubPlugin Event Exception", box);
            Deliver(999, null, out box);
            Assert.Equal("SubPlugin Event Exception", box);
            Assert.Contains("watched.txt", Deliver(408, null));
        }

        [Fact]
        public void UnLoadUnregistersTheMenusThatLoadRegistered()
        {
            Load();
            Exception unloadError;
            // UnLoadSub gets a new identity record rather than the loaded one, yet must remove
            // every menu Load registered.
            Capture(() => plugin.UnLoadSub(new FauxAPI.SubPlugin(), out unloadError));

            Assert.Empty(host.MenuItems);
        }

        [Fact]
        public void ASavedTableRunsInALaterSessionWithoutTheFile()
        {
            WriteCommands(rawXml, WatchedCommand("saved"));
            Load();
            Assert.Null(loadError);
            // The second Load builds a new host and plugin with the raw file gone, so the
            // saved.txt entry must come from what the first session kept.
            File.Delete(rawXml);
            Load();

            Assert.Contains("saved.txt", Deliver(408, null));
        }
    }
}
