using System;
using DVDPFauxAPI;
using Invelos.DVDProfilerPlugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommandOnEvent.Tests
{
    public class SubPluginTests
    {
        [Fact]
        public void LoadWithNoHostSetsOnlyTheIdentity()
        {
            IDVDProfilerAPI api = null;
            FauxAPI.SubPlugin record = new FauxAPI.SubPlugin();
            Exception loadError;
            new SubPlugin().LoadSub(ref api, ref record, out loadError);

            Assert.Null(loadError);
            Assert.Equal(new object[] { "Command On Event", "Alex Sample", "Sample Tools Co", 1, 6 },
                new object[] { record.myname, record.author, record.company, record.VersionMajor, record.VersionMinor });
        }
    }
}
