/*
 * The collection file named by the first argument backs the host, which is also published through
 * FauxAPI's static field before LoadSub runs. The plugin's current disc is the collection's first,
 * and only event numbers the plugin registered during load are passed on.
 */
using System;
using DVDPFauxAPI;

namespace ExampleHost
{
    /// <summary>
    /// Loads CommandOnEvent on the stand-in host, then delivers the events read from standard
    /// input as lines "EVENT [DATA]", and unloads it at the end of input.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            HostAPI host = new HostAPI(args[0]);
            Invelos.DVDProfilerPlugin.IDVDProfilerAPI api = host;
            FauxAPI.DVDProfilerAPI = host;
            CommandOnEvent.SubPlugin plugin = new CommandOnEvent.SubPlugin();
            plugin.dVDInfo = host.FirstDVD();
            FauxAPI.SubPlugin record = new FauxAPI.SubPlugin();
            Exception excep;
            plugin.LoadSub(ref api, ref record, out excep);
            Console.WriteLine("Loaded {0} {1}.{2} by {3}, {4}", record.myname, record.VersionMajor, record.VersionMinor, record.author, record.company);
            if (excep != null) Console.WriteLine("Load error: " + excep.Message);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // Splitting into at most two parts keeps spaces inside the data, so "400 a b"
                // gives event 400 with data "a b".
                string[] parts = line.Trim().Split(new char[] { ' ' }, 2);
                int eventType;
                // A line whose first word is not an integer, a blank line included, is skipped
                // without a message.
                if (!int.TryParse(parts[0], out eventType)) continue;
                if (!host.Events.Contains(eventType))
                {
                    Console.WriteLine("Event {0} is not registered; not delivered", eventType);
                    continue;
                }
                Console.WriteLine("HandleEvent {0}", line.Trim());
                plugin.HandleEvent(eventType, parts.Length > 1 ? parts[1] : null);
            }
            plugin.UnLoadSub(record, out excep);
        }
    }
}
