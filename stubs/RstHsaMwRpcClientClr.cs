// Stand-in for the native RPC client assembly and its storage service, which can't run here:
// it holds no connection, and every result comes from RpcService, which the caller fills.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace RstHsaMwRpcClientClr
{
    public enum RstAccessRights
    {
        rstAccessAdmin,
        rstAccessReadWrite,
        rstAccessReadOnly
    }

    public class RstServerInfo
    {
        public uint MajorVer, MinorVer, Hotfix, Build, ServiceSupportedFeatures, CallResult;
        public RstAccessRights Access;
    }

    public class RstEventResult
    {
        public uint controllerScsiHost, eventVector;
    }

    public static class RpcService
    {
        public static RstServerInfo Info = new();
        public static Dictionary<string, string> Data = new(), VolatileData = new();
        public static Dictionary<int, Func<string, uint>> Actions = new();
        public static BlockingCollection<RstEventResult> Events = new();
    }

    public class RpcActionClient
    {
        public uint Action(int actionId, string inputData)
        {
            return RpcService.Actions[actionId](inputData);
        }
    }

    public class RpcDataClient : IDisposable
    {
        public void Dispose()
        {
        }

        public string GetData(string typeName)
        {
            return RpcService.Data[typeName];
        }
    }

    public class RpcVolatileDataClient
    {
        public string GetData(string typeName)
        {
            return RpcService.VolatileData[typeName];
        }
    }

    public class RpcEventClient : IDisposable
    {
        public void Dispose()
        {
        }

        public RstEventResult WaitOnEvent(uint timeout)
        {
            return RpcService.Events.TryTake(out var result, (int)timeout) ? result : new RstEventResult();
        }

        public List<RstEventResult> WaitOnEventBuffered(uint timeout, uint bufferTimeout)
        {
            var results = new List<RstEventResult>();
            while (RpcService.Events.TryTake(out var result, (int)(results.Count == 0 ? timeout : bufferTimeout)))
            {
                results.Add(result);
            }
            return results;
        }
    }

    public class RpcReadOnlyClient
    {
        public RstServerInfo GetInfo()
        {
            return RpcService.Info;
        }
    }
}
