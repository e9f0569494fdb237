/*
 * Each test writes the static RpcService tables directly, calls one RstHsaMwRpcClient wrapper, and
 * checks the value it returns in the interface types. Together they check that statuses and
 * strings pass through unchanged, that every info and event field is copied, and that events keep
 * queue order. They also check that native access rights map to the managed enum, with an
 * undefined value becoming read-only.
 */
using RstHsaMwRpcClient;
using RstHsaMwRpcClientInterface;
using System.Linq;
using Xunit;
using static RstHsaMwRpcClientClr.RpcService;
using Native = RstHsaMwRpcClientClr;
using NativeRights = RstHsaMwRpcClientClr.RstAccessRights;

namespace RstHsaMwRpcClientTests
{
    // One class: the stand-in's state is shared, and a class's tests run in turn.
    public class JobTests
    {
        [Fact]
        public void ActionReturnsTheStatusUnchanged()
        {
            // The top bit is set, so a status narrowed or made signed on the way through would not
            // compare equal.
            Actions[7] = input => input == "rebuild" ? 0x80000005u : 1u;
            Assert.Equal(0x80000005u, new RpcActionClient().Action(7, "rebuild"));
        }

        [Fact]
        public void GetDataReadsData()
        {
            Data["Volumes"] = "vol0";
            using var client = new RpcDataClient();
            Assert.Equal("vol0", client.GetData("Volumes"));
        }

        [Fact]
        public void GetDataReadsVolatileData()
        {
            VolatileData["Disks"] = "disk0";
            Assert.Equal("disk0", new RpcVolatileDataClient().GetData("Disks"));
        }

        [Fact]
        public void WaitOnEventCopiesTheEvent()
        {
            // The event is queued first, so the wait returns it at once instead of running out the
            // 1000 ms.
            Events.Add(new Native.RstEventResult { controllerScsiHost = 3, eventVector = 0x40 });
            using var client = new RpcEventClient();
            var result = client.WaitOnEvent(1000);
            Assert.Equal((3u, 0x40u), (result.controllerScsiHost, result.eventVector));
        }

        [Fact]
        public void WaitOnEventBufferedKeepsOrder()
        {
            foreach (uint vector in new uint[] { 1, 2, 4 })
            {
                // Hosts 9, 10 and 12 differ from their vectors, so either swapped fields or
                // reordered events fail the check.
                Events.Add(new Native.RstEventResult { controllerScsiHost = vector + 8, eventVector = vector });
            }
            using var client = new RpcEventClient();
            var results = client.WaitOnEventBuffered(1000, 100).Select(r => (r.controllerScsiHost, r.eventVector));
            Assert.Equal(new[] { (9u, 1u), (10u, 2u), (12u, 4u) }, results);
        }

        [Fact]
        public void GetInfoCopiesEveryField()
        {
            // Every field gets a distinct value, so a field copied into the wrong place would
            // fail.
            Info = new Native.RstServerInfo { MajorVer = 17, MinorVer = 5, Hotfix = 2, Build = 1041,
                Access = NativeRights.rstAccessReadOnly, ServiceSupportedFeatures = 0x1F, CallResult = 9 };
            var info = new RpcReadOnlyClient().GetInfo();
            Assert.Equal((17u, 5u, 2u, 1041u, RstAccessRights.rstAccessReadOnly, 0x1Fu, 9u),
                (info.MajorVer, info.MinorVer, info.Hotfix, info.Build, info.Access, info.ServiceSupportedFeatures, info.CallResult));
        }

        [Theory]
        [InlineData(NativeRights.rstAccessAdmin, RstAccessRights.rstAccessAdmin)]
        [InlineData(NativeRights.rstAccessReadWrite, RstAccessRights.rstAccessReadWrite)]
        [InlineData(NativeRights.rstAccessReadOnly, RstAccessRights.rstAccessReadOnly)]
        [InlineData((NativeRights)99, RstAccessRights.rstAccessReadOnly)]
        public void GetInfoMapsAccessRights(NativeRights native, RstAccessRights mapped)
        {
            Info = new Native.RstServerInfo { Access = native };
            Assert.Equal(mapped, new RpcReadOnlyClient().GetInfo().Access);
        }
    }
}
