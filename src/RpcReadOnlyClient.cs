/*
 * Implements IRstReadOnlySource by calling GetInfo on a private
 * RstHsaMwRpcClientClr.RpcReadOnlyClient and copying the returned fields into an RstServerInfo.
 * Version numbers, supported features and the call result are copied as they are. The access
 * rights value goes through Convert, which maps it between the two enum types.
 */
using RstHsaMwRpcClientInterface;

namespace RstHsaMwRpcClient
{
    public class RpcReadOnlyClient : IRstReadOnlySource
    {
        private RstHsaMwRpcClientClr.RpcReadOnlyClient _client = new RstHsaMwRpcClientClr.RpcReadOnlyClient();
        /// <summary>
        /// Matches each access right by its enum member name, so the mapping does not depend on the
        /// two enums sharing numeric values.
        /// </summary>
        private RstAccessRights Convert(RstHsaMwRpcClientClr.RstAccessRights rights)
        {
            switch (rights)
            {
                case RstHsaMwRpcClientClr.RstAccessRights.rstAccessAdmin:
                    return RstAccessRights.rstAccessAdmin;
                case RstHsaMwRpcClientClr.RstAccessRights.rstAccessReadWrite:
                    return RstAccessRights.rstAccessReadWrite;
                case RstHsaMwRpcClientClr.RstAccessRights.rstAccessReadOnly:
                    return RstAccessRights.rstAccessReadOnly;
                // Any value not listed above falls through to read-only rights rather than throwing.
                default:
                    return RstAccessRights.rstAccessReadOnly;
            }
        }

        public RstServerInfo GetInfo()
        {
            var result = _client.GetInfo();
            return new RstServerInfo
            {
                MajorVer = result.MajorVer,
                MinorVer = result.MinorVer,
                Hotfix = result.Hotfix,
                Build = result.Build,
                Access = Convert(result.Access),
                ServiceSupportedFeatures = result.ServiceSupportedFeatures,
                CallResult = result.CallResult
            };
        }
    }
}
