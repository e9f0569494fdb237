/*
 * Implements IRstDataSource by forwarding GetData unchanged to a private
 * RstHsaMwRpcClientClr.RpcVolatileDataClient, with no Dispose of its own.
 */
using RstHsaMwRpcClientInterface;

namespace RstHsaMwRpcClient
{
    public class RpcVolatileDataClient : IRstDataSource
    {
        private RstHsaMwRpcClientClr.RpcVolatileDataClient _client = new RstHsaMwRpcClientClr.RpcVolatileDataClient();

        public string GetData(string typeName)
        {
            return _client.GetData(typeName);
        }
    }
}
