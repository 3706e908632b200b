// Stand-in for the DVDPFauxAPI framework that hands the host's events to its sub-plugins.
namespace DVDPFauxAPI
{
    public class FauxAPI
    {
        /// <summary>Set by the host before it loads a sub-plugin.</summary>
        public static Invelos.DVDProfilerPlugin.IDVDProfilerAPI DVDProfilerAPI;

        /// <summary>The disc the host shows; set by the host.</summary>
        public Invelos.DVDProfilerPlugin.IDVDInfo dVDInfo;

        /// <summary>The identity a sub-plugin gives at load.</summary>
        public class SubPlugin
        {
            public string myname;
            public string author;
            public string company;
            public int VersionMajor;
            public int VersionMinor;
        }
    }
}
