/*
 * Stamps each outgoing remoting message with the local machine's host name under "ClientHostName",
 * then hands it to the base proxy's Invoke.
 */
using System;
using System.Runtime.Remoting.Messaging;
using Welranor.Framework.Proxy;
using Welranor.Framework;
using System.Net.NetworkInformation;

namespace Welranor.DemoServiceConsumerComSet
{
    public class SalesConsumerProxy : ConsumerProxy
    {
        public SalesConsumerProxy(Type proxyType) : base(proxyType) { }

        public override IMessage Invoke(IMessage msg)
        {
            IPGlobalProperties ipGlobal = IPGlobalProperties.GetIPGlobalProperties();
            // Overwrites any value already set under this key.
            msg.Properties["ClientHostName"] = ipGlobal.HostName;

            return base.Invoke(msg);
        }

    }
}
