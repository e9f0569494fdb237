/*
 * Implements IRstActionSource by passing each Action call unchanged to a private
 * RstHsaMwRpcClientClr.RpcActionClient created with the wrapper.
 */
using RstHsaMwRpcClientInterface;

namespace RstHsaMwRpcClient
{
    public class RpcActionClient : IRstActionSource
    {
        private RstHsaMwRpcClientClr.RpcActionClient _client = new RstHsaMwRpcClientClr.RpcActionClient();

        public uint Action(int actionId, string inputData)
        {
            return _client.Action(actionId, inputData);
        }
    }

}
