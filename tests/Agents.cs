/*
 * Test helpers that start service agents on throwaway copies of the shipped settings and fetch
 * services, data access, drill searches and the log from them. Start always runs Initialize and
 * then Start, so every helper that takes an agent expects one that is already started. Passing an
 * agent's ConfigPath back into Start restarts on the settings it saved. The assembly attribute
 * below runs all tests one at a time.
 */
using System;
using System.Data;
using System.IO;
using Welranor.Framework.Agent;
using Welranor.Framework.DAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Welranor.Tests
{
    /// <summary>A started agent on a private copy of the shipped settings, so tests neither see nor write bin/ServiceAgent.xml.</summary>
    public static class Agents
    {
        /// <summary>
        /// With no folder, a new temp folder named by a GUID in "N" form gets its own copy of
        /// config/ServiceAgent.xml, found one level above the base directory. With a folder,
        /// nothing is copied and whatever settings are already in it are used.
        /// </summary>
        public static ServiceAgent Start(string name = "TestAgent", string folder = null)
        {
            if (folder == null)
            {
                folder = Path.Combine(Path.GetTempPath(), "welranor-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "config", "ServiceAgent.xml"), Path.Combine(folder, "ServiceAgent.xml"));
            }
            ServiceAgent agent = new ServiceAgent { ConfigPath = folder, Name = name };
            agent.Initialize();
            agent.Start();
            return agent;
        }

        /// <summary>
        /// Both the container id and the service id are read from agent data under the given keys.
        /// A consumer container then returns a transparent proxy of the service's contract.
        /// </summary>
        public static T Service<T>(ServiceAgent agent, string serviceIdKey, string containerKey = "DemoSCContainer")
        {
            return (T)agent.GetServiceContainerService(agent.GetServiceAgentData(containerKey), agent.GetServiceAgentData(serviceIdKey), "RemoteServiceConsumer");
        }

        /// <summary>
        /// The services table stores contracts as "FullName, Welranor.Contracts". The first
        /// matching row is used, and with no match the [0] throws IndexOutOfRangeException. The
        /// container is always DemoSC.
        /// </summary>
        public static T Service<T>(ServiceAgent agent)
        {
            string contract = typeof(T).FullName + ", Welranor.Contracts";
            string serviceId = (string)agent.ConfigManager.GetConfigTable("services").Select("contract='" + contract + "'")[0]["serviceid"];
            return (T)agent.GetServiceContainerService("DemoSC", serviceId, "RemoteServiceConsumer");
        }

        /// <summary>A drillsearch set with one row per (field, operator, from, to).</summary>
        public static DataSet Search(params string[][] rows)
        {
            DataSet search = new DataSet();
            DataTable table = search.Tables.Add("drillsearch");
            foreach (string column in new[] { "drsfieldname", "drsoperator", "drsvaluefrom", "drsvalueto" }) table.Columns.Add(column);
            foreach (string[] row in rows) table.Rows.Add(row);
            // With no rows, one row with an empty field and empty values is added, so the table is
            // never empty.
            if (rows.Length == 0) table.Rows.Add("", "=", "", "");
            return search;
        }

        /// <summary>
        /// The data access object of service DemoDB in container DemoDBC.
        /// </summary>
        public static DataDML Db(ServiceAgent agent)
        {
            return (DataDML)agent.GetServiceContainerService("DemoDBC", "DemoDB", "DataDML");
        }

        public static string Log(ServiceAgent agent)
        {
            // A missing log gives "", so Contains and DoesNotContain checks still work before
            // anything is logged.
            string path = Path.Combine(agent.ConfigPath, "ServiceAgent.log");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }
}
