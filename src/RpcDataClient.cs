/*
 * Implements IRstDataSource by forwarding GetData unchanged to a private
 * RstHsaMwRpcClientClr.RpcDataClient, and disposing the wrapper disposes that inner client.
 */
using RstHsaMwRpcClientInterface;
using System;

namespace RstHsaMwRpcClient
{
    public class RpcDataClient : IRstDataSource, IDisposable
    {
        private RstHsaMwRpcClientClr.RpcDataClient _client = new RstHsaMwRpcClientClr.RpcDataClient();

        public void Dispose()
        {
            _client.Dispose();
        }

        public string GetData(string typeName)
        {
            return _client.GetData(typeName);
        }
    }
}
