using System;
using System.IO;
using Welranor.Framework.Agent;

namespace Welranor.Tests
{
    /// <summary>A started agent on a private copy of the settings, so tests never write bin/ServiceAgent.xml.</summary>
    public static class Agents
    {
        public static ServiceAgent Start(string name = "TestAgent")
        {
            string folder = Path.Combine(Path.GetTempPath(), "welranor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceAgent.xml"), Path.Combine(folder, "ServiceAgent.xml"));
            ServiceAgent agent = new ServiceAgent { ConfigPath = folder, Name = name };
            agent.Initialize();
            agent.Start();
            return agent;
        }

        public static T Service<T>(ServiceAgent agent, string serviceIdKey, string containerKey = "DemoSCContainer")
        {
            return (T)agent.GetServiceContainerService(agent.GetServiceAgentData(containerKey), agent.GetServiceAgentData(serviceIdKey), "RemoteServiceConsumer");
        }

        public static string Log(ServiceAgent agent)
        {
            string path = Path.Combine(agent.ConfigPath, "ServiceAgent.log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}
