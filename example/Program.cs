/*
 * Fills the static RpcService tables with server info, data strings, one action and two queued
 * events. It then reads each one back through clients held only by their interface types, and
 * prints it.
 */
using RstHsaMwRpcClient;
using RstHsaMwRpcClientInterface;
using System;
using static RstHsaMwRpcClientClr.RpcService;
using Native = RstHsaMwRpcClientClr;

namespace RstHsaMwRpcClientExample
{
    public static class Program
    {
        public static void Main()
        {
            Info = new Native.RstServerInfo { MajorVer = 17, MinorVer = 5, Access = Native.RstAccessRights.rstAccessReadWrite, ServiceSupportedFeatures = 3 };
            Data["Volumes"] = "vol0 healthy";
            VolatileData["Volumes"] = "vol0 verifying";
            // Action 1 gives status 0 for "vol0" and 2 for any other input, so the action call
            // below prints 0.
            Actions[1] = input => input == "vol0" ? 0u : 2u;
            Events.Add(new Native.RstEventResult { eventVector = 16 });
            Events.Add(new Native.RstEventResult { controllerScsiHost = 1, eventVector = 32 });
            IRstReadOnlySource readOnly = new RpcReadOnlyClient();
            IRstDataSource data = new RpcDataClient();
            IRstDataSource volatileData = new RpcVolatileDataClient();
            IRstActionSource action = new RpcActionClient();
            IRstEventSource events = new RpcEventClient();
            var info = readOnly.GetInfo();
            Console.WriteLine($"Version: {info.MajorVer}.{info.MinorVer}, access: {info.Access}");
            Console.WriteLine($"Data: {data.GetData("Volumes")}");
            Console.WriteLine($"Volatile data: {volatileData.GetData("Volumes")}");
            Console.WriteLine($"Action status: {action.Action(1, "vol0")}");
            // This takes the first queued event (host 0, vector 16), so the loop below prints only
            // the host 1, vector 32 event.
            var first = events.WaitOnEvent(1000);
            Console.WriteLine($"Event: host {first.controllerScsiHost}, vector {first.eventVector}");
            foreach (var next in events.WaitOnEventBuffered(1000, 100))
            {
                Console.WriteLine($"Event: host {next.controllerScsiHost}, vector {next.eventVector}");
            }
            ((IDisposable)data).Dispose();
            ((IDisposable)events).Dispose();
        }
    }
}
