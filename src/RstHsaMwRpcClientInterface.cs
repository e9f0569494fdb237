/*
 * Declares the managed types and interfaces that the RPC clients are used through: server info
 * with access rights, data looked up by type name, actions returning a uint status, and event
 * waits bounded by timeouts. The enum and classes repeat the RstHsaMwRpcClientClr ones member for
 * member.
 */
using System.Collections.Generic;

namespace RstHsaMwRpcClientInterface
{
    public enum RstAccessRights
    {
        rstAccessAdmin,
        rstAccessReadWrite,
        rstAccessReadOnly
    }

    public class RstEventResult
    {
        public uint controllerScsiHost, eventVector;
    }

    public class RstServerInfo
    {
        public uint MajorVer, MinorVer, Hotfix, Build, ServiceSupportedFeatures, CallResult;
        public RstAccessRights Access;
    }

    public interface IRstActionSource
    {
        uint Action(int actionId, string inputData);
    }

    public interface IRstDataSource
    {
        string GetData(string typeName);
    }

    public interface IRstEventSource
    {
        RstEventResult WaitOnEvent(uint timeout);
        IEnumerable<RstEventResult> WaitOnEventBuffered(uint timeout, uint bufferTimeout);
    }

    public interface IRstReadOnlySource
    {
        RstServerInfo GetInfo();
    }
}
