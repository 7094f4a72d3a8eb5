// Stand-in of the service framework (Welranor.Framework): containers, services and the call path
// from a consumer proxy through the sink processors and the bus to a provider, all in one process.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters.Binary;
using Welranor.Framework.CustomAttributes;
using Welranor.Framework.DAL;
using Welranor.Framework.Interceptor;
using Welranor.Framework.Proxy;
using Welranor.Framework.Service;
using Welranor.Framework.ServiceProxy;
using Welranor.Framework.SinkProcessor;
using Welranor.Framework.Xml;

namespace Welranor.Framework.ServiceContainer
{
    public class BaseServiceContainer
    {
        public string Id { get; set; }
        public Agent.ServiceAgent ServiceAgent { get; set; }

        public virtual string Name() { return GetType().Name; }
        public virtual string Description() { return GetType().FullName; }
        public virtual void Initialize() { }
        public virtual void Start() { }
        public virtual void Stop() { }
        public virtual void StartComplete() { }
        public virtual object GetContainerService(string serviceId, string serviceType) { return null; }
        public virtual void ShowProperties() { }
    }

    /// <summary>Picks the connection plan of a call; the default keeps the container's plan.</summary>
    public class CustomRoute
    {
        public virtual string ProvideCustomRoute(string defaultConnectionPlanId, string method, string srrtp)
        {
            return defaultConnectionPlanId;
        }
    }

    /// <summary>Database container: each service id names a connection string in its data.</summary>
    public class DbServiceContainer : BaseServiceContainer
    {
        public override object GetContainerService(string serviceId, string serviceType)
        {
            return serviceType == "DataDML" ? new DataDML(ServiceAgent.GetContainerData(Id, serviceId)) : null;
        }
    }

    /// <summary>Provider container: runs a call on a new instance of the provider its services row names.</summary>
    public class RemoteServiceProviderContainer : BaseServiceContainer
    {
        internal IMessage Execute(string serviceId, IMessage request)
        {
            DataRow row = ServiceAgent.ConfigManager.GetConfigRows("services", Id, "serviceid=" + ConfigManager.Quote(serviceId), null)[0];
            RemoteServiceProvider provider = (RemoteServiceProvider)Activator.CreateInstance(Type.GetType((string)row["provider"], true));
            provider.ServiceAgent = ServiceAgent;
            provider.ContainerId = Id;
            foreach (ExecutionInitializationInterceptorAttribute attribute in provider.GetType().GetCustomAttributes(typeof(ExecutionInitializationInterceptorAttribute), true))
            {
                Type initializer = Type.GetType(ServiceAgent.GetContainerData(Id, attribute.Id), true);
                ((BaseRemoteServiceProviderInitializationInterceptor)Activator.CreateInstance(initializer)).InstanceObject(provider);
            }

            string interceptorType = Convert.ToString(row["interceptor"]);
            BaseRemoteServiceProviderMessageInterceptor interceptor = interceptorType == ""
                ? new BaseRemoteServiceProviderMessageInterceptor()
                : (BaseRemoteServiceProviderMessageInterceptor)Activator.CreateInstance(Type.GetType(interceptorType, true));
            interceptor.ServiceAgent = ServiceAgent;

            request = interceptor.ProcessRequestMessage(request);
            IMessage response = RemotingServices.ExecuteMessage(provider, (IMethodCallMessage)request);
            return interceptor.ProcessResponseMessage(request, response);
        }
    }

    /// <summary>Consumer container: hands out a proxy for the contract of a service.</summary>
    public class RemoteServiceConsumerContainer : BaseServiceContainer
    {
        public override object GetContainerService(string serviceId, string serviceType)
        {
            if (serviceType != "RemoteServiceConsumer") return null;
            DataRow service = ServiceAgent.ConfigManager.GetConfigTable("services").Select("serviceid=" + ConfigManager.Quote(serviceId))[0];
            Type contract = Type.GetType((string)service["contract"], true);
            string proxyType = ServiceAgent.GetContainerData(Id, "ConsumerProxy");
            ConsumerProxy proxy = proxyType == null
                ? new ConsumerProxy(contract)
                : (ConsumerProxy)Activator.CreateInstance(Type.GetType(proxyType, true), contract);
            proxy.Container = this;
            proxy.ServiceId = serviceId;
            return proxy.GetTransparentProxy();
        }

        /// <summary>Sends a contract call over the bus, through the sink processors, and returns its reply.</summary>
        internal IMessage Send(Type contract, string serviceId, IMethodCallMessage call)
        {
            string interceptorType = ServiceAgent.GetContainerData(Id, "ServiceInterceptor");
            ServiceInterceptor interceptor = interceptorType == null
                ? new ServiceInterceptor()
                : (ServiceInterceptor)Activator.CreateInstance(Type.GetType(interceptorType, true));
            interceptor.ServiceAgent = ServiceAgent;
            interceptor.ContainerId = Id;
            interceptor.ServiceId = serviceId;

            List<BaseSinkProcessor> sinks = new List<BaseSinkProcessor>();
            foreach (DataRow row in ServiceAgent.ConfigManager.GetConfigRows("containerdata", Id, "key='SinkProcessor'", null))
            {
                sinks.Add((BaseSinkProcessor)Activator.CreateInstance(Type.GetType((string)row["value"], true)));
            }
            ServiceInterceptor bus = (ServiceInterceptor)new BusChannel(interceptor, sinks).GetTransparentProxy();
            return bus.Intercept(contract, call);
        }
    }

    /// <summary>
    /// The wire between consumer and bus: the bus call (contract type, contract call) is serialized,
    /// passed through each sink processor, executed on the service interceptor, and its reply
    /// passed back through the sink processors.
    /// </summary>
    internal class BusChannel : RealProxy
    {
        private readonly ServiceInterceptor interceptor;
        private readonly List<BaseSinkProcessor> sinks;

        public BusChannel(ServiceInterceptor interceptor, List<BaseSinkProcessor> sinks) : base(typeof(ServiceInterceptor))
        {
            this.interceptor = interceptor;
            this.sinks = sinks;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage busCall = (IMethodCallMessage)msg;
            IMethodCallMessage call = (IMethodCallMessage)busCall.GetArg(1);
            ITransportHeaders headers = new TransportHeaders();
            Stream stream = Serialize(new object[] { call.MethodName, call.Args });
            object[] states = new object[sinks.Count];
            for (int i = 0; i < sinks.Count; i++) sinks[i].Request(busCall, headers, ref stream, ref states[i]);

            IMethodReturnMessage reply = (IMethodReturnMessage)RemotingServices.ExecuteMessage(interceptor, busCall);

            IMethodReturnMessage contractReply = reply.ReturnValue as IMethodReturnMessage;
            stream = Serialize(new object[] { contractReply == null || contractReply.Exception != null ? null : contractReply.ReturnValue });
            for (int i = sinks.Count - 1; i >= 0; i--) sinks[i].Response(reply, headers, ref stream, states[i]);
            return reply;
        }

        private static Stream Serialize(object value)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, value);
            stream.Position = 0;
            return stream;
        }
    }
}

namespace Welranor.Framework.Service
{
    public class BaseService
    {
        public Agent.ServiceAgent ServiceAgent { get; set; }
        public string ContainerId { get; set; }
    }

    public class RemoteServiceProvider : MarshalByRefObject
    {
        public Agent.ServiceAgent ServiceAgent { get; set; }
        public string ContainerId { get; set; }

        public virtual string Name() { return GetType().Name; }
        public virtual string Description() { return GetType().FullName; }
    }
}

namespace Welranor.Framework.Proxy
{
    /// <summary>The consumer's proxy of a contract: every call goes with the agent's call context data.</summary>
    public class ConsumerProxy : RealProxy
    {
        private readonly Type proxyType;
        internal ServiceContainer.RemoteServiceConsumerContainer Container;
        internal string ServiceId;

        public ConsumerProxy(Type proxyType) : base(proxyType)
        {
            this.proxyType = proxyType;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            call.LogicalCallContext.SetData("SystemContextData", Container.ServiceAgent.CallContextData);
            return Container.Send(proxyType, ServiceId, call);
        }
    }
}

namespace Welranor.Framework.SinkProcessor
{
    /// <summary>Sees each bus call on its way out and its reply on its way back.</summary>
    public class BaseSinkProcessor
    {
        protected virtual void ProcessRequest(IMessage message, ITransportHeaders headers, ref Stream stream, ref object state) { }
        protected virtual void ProcessResponse(IMessage message, ITransportHeaders headers, ref Stream stream, object state) { }

        internal void Request(IMessage message, ITransportHeaders headers, ref Stream stream, ref object state)
        {
            ProcessRequest(message, headers, ref stream, ref state);
        }

        internal void Response(IMessage message, ITransportHeaders headers, ref Stream stream, object state)
        {
            ProcessResponse(message, headers, ref stream, state);
        }
    }
}

namespace Welranor.Framework.ServiceProxy
{
    /// <summary>The bus: routes a contract call by connection plan to a provider container and runs it there.</summary>
    public class ServiceInterceptor : MarshalByRefObject
    {
        public Agent.ServiceAgent ServiceAgent { get; internal set; }
        internal string ContainerId;
        internal string ServiceId;

        public virtual IMessage Intercept(Type type, IMessage request)
        {
            string plan = ServiceAgent.GetContainerData(ContainerId, "DefaultConnectionPlan");
            string route = ServiceAgent.GetContainerData(ContainerId, "CustomRoute");
            ServiceContainer.CustomRoute customRoute = route == null ? new ServiceContainer.CustomRoute() : (ServiceContainer.CustomRoute)Activator.CreateInstance(Type.GetType(route, true));
            plan = customRoute.ProvideCustomRoute(plan, type.FullName + "." + ((IMethodCallMessage)request).MethodName, ServiceId);
            string providerId = ServiceAgent.GetContainerData(ContainerId, plan);
            return ((ServiceContainer.RemoteServiceProviderContainer)ServiceAgent.GetContainer(providerId)).Execute(ServiceId, request);
        }

        /// <summary>The terms of the call's contract, each as object[] { term, value }.</summary>
        protected object[] GetContractTerm(IMessage request)
        {
            string contract = ((IMethodCallMessage)request).MethodBase.DeclaringType.FullName;
            DataRow[] rows = ServiceAgent.ConfigManager.GetConfigTable("contractterms").Select("contract=" + ConfigManager.Quote(contract));
            return Array.ConvertAll(rows, r => (object)new object[] { r["term"], r["value"] });
        }
    }
}

namespace Welranor.Framework.Interceptor
{
    public class BaseRemoteServiceProviderMessageInterceptor
    {
        public Agent.ServiceAgent ServiceAgent { get; internal set; }

        public virtual IMessage ProcessRequestMessage(IMessage requestMsg) { return requestMsg; }
        public virtual IMessage ProcessResponseMessage(IMessage requestMsg, IMessage responseMsg) { return responseMsg; }
    }

    public class BaseRemoteServiceProviderInitializationInterceptor
    {
        public virtual void InstanceObject(MarshalByRefObject obj) { }
    }
}

namespace Welranor.Framework.CustomAttributes
{
    /// <summary>Names, in the provider container's data, the initialization interceptor of a provider.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExecutionInitializationInterceptorAttribute : Attribute
    {
        public ExecutionInitializationInterceptorAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
