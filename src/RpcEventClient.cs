/*
 * Implements IRstEventSource over a private RstHsaMwRpcClientClr.RpcEventClient, passing both
 * timeouts through unchanged and copying each returned result into the interface's RstEventResult
 * type. Dispose passes straight through to the inner client.
 */
using RstHsaMwRpcClientInterface;
using System;
using System.Collections.Generic;

namespace RstHsaMwRpcClient
{
    public class RpcEventClient : IRstEventSource, IDisposable
    {
        private RstHsaMwRpcClientClr.RpcEventClient _client = new RstHsaMwRpcClientClr.RpcEventClient();

        public void Dispose()
        {
            _client.Dispose();
        }

        public RstEventResult WaitOnEvent(uint timeout)
        {
            var result = _client.WaitOnEvent(timeout);
            // Just controllerScsiHost and eventVector are copied, so the inner result type never
            // reaches callers.
            return new RstEventResult 
            { 
                controllerScsiHost = result.controllerScsiHost, 
                eventVector = result.eventVector
            };
        }

        public IEnumerable<RstEventResult> WaitOnEventBuffered(uint timeout, uint bufferTimeout)
        {
            var results = _client.WaitOnEventBuffered(timeout, bufferTimeout);
            // The results are copied eagerly into a list, so callers get a fully built collection
            // instead of a view over the inner results.
            var resultsList = new List<RstEventResult>();
            foreach (var result in results)
            {
                resultsList.Add(new RstEventResult 
                { 
                    controllerScsiHost = result.controllerScsiHost, 
                    eventVector = result.eventVector
                });
            }
            return resultsList;
        }
    }

}
