/*
 * Appends one line per remoting call to ConsumerCall.log in the application's base directory: on
 * request, a timestamp, the full name of the Type passed as the first argument and the stream
 * length; on response, the seconds elapsed since the request.
 */
using System;
using Welranor.Framework.SinkProcessor;
using System.IO;
using System.Runtime.Remoting.Messaging;

namespace Welranor.DemoServiceConsumerComSet
{
    public class DemoConsumerSinkProcessor : BaseSinkProcessor
    {
        protected override void ProcessRequest(System.Runtime.Remoting.Messaging.IMessage message, System.Runtime.Remoting.Channels.ITransportHeaders headers, ref System.IO.Stream stream, ref object state)
        {
            // The start time travels in the call's own state to its response.
            state = DateTime.Now;

            IMethodCallMessage msg = (IMethodCallMessage) message;

            // The cast assumes argument 0 is a Type; any other first argument throws
            // InvalidCastException.
            Type type = (Type)msg.GetArg(0);

            string strLine = DateTime.Now.ToString() + " ----- "
                            + Convert.ToString(type.FullName)
                            + " Size:" + stream.Length;

            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\ConsumerCall.log", strLine + "\r\n");

            base.ProcessRequest(message, headers, ref stream, ref state);
        }

        protected override void ProcessResponse(System.Runtime.Remoting.Messaging.IMessage message, System.Runtime.Remoting.Channels.ITransportHeaders headers, ref System.IO.Stream stream, object state)
        {
            // The cast relies on ProcessRequest having set state; a start at 10:00:00.0 and a
            // response at 10:00:01.5 logs Elapse:1.5.
            TimeSpan elapse = DateTime.Now.Subtract((DateTime)state);
            string strLine = DateTime.Now.ToString() + " -----  Elapse:" + elapse.TotalSeconds;
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\ConsumerCall.log", strLine + "\r\n");
            base.ProcessResponse(message, headers, ref stream, state);
        }

    }
}
