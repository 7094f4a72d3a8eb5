// Stand-in of the service framework (Welranor.Framework): the agent, its settings and its log.
// It plays the framework in one process; it is not the framework itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Remoting.Messaging;
using Welranor.Framework.ContextData;
using Welranor.Framework.ServiceContainer;
using Welranor.Framework.Xml;

namespace Welranor.Framework.Agent
{
    public class ServiceAgent
    {
        private readonly List<BaseServiceContainer> containers = new List<BaseServiceContainer>();

        public string ConfigPath { get; set; }
        public string Name { get; set; }
        public string ApplicationId { get; set; }
        public string ModuleId { get; set; }
        public ConfigManager ConfigManager { get; private set; }
        public Welranor.Framework.ServiceAgent.FileLog FileLog { get; private set; }

        // The signed-in user that travels with every call; filled by Start.
        internal CallContextData CallContextData { get; } = new CallContextData();
        internal IList<BaseServiceContainer> Containers => containers;

        public void Initialize()
        {
            ConfigManager = new ConfigManager(Path.Combine(ConfigPath, "ServiceAgent.xml"));
            FileLog = new Welranor.Framework.ServiceAgent.FileLog(Path.Combine(ConfigPath, "ServiceAgent.log"));
            containers.Clear();
            foreach (DataRow row in ConfigManager.GetConfigTable("containers").Rows)
            {
                BaseServiceContainer container = (BaseServiceContainer)Activator.CreateInstance(Type.GetType((string)row["type"], true));
                container.Id = (string)row["id"];
                container.ServiceAgent = this;
                containers.Add(container);
                container.Initialize();
            }
        }

        public void Start()
        {
            foreach (BaseServiceContainer container in containers) container.Start();
            foreach (BaseServiceContainer container in containers) container.StartComplete();
            // Stand-in for sign-in: the user is the one the settings name.
            CallContextData.SetData("UserCode", GetServiceAgentData("UserCode"));
            CallContextData.SetData("OrgCode", GetServiceAgentData("OrgCode"));
        }

        public void Stop()
        {
            foreach (BaseServiceContainer container in containers) container.Stop();
        }

        public void ShowProperties()
        {
            new Welranor.Framework.BaseWinForm.FrmServiceAgent(this).Show();
        }

        public string GetServiceAgentData(string key)
        {
            return FirstValue(ConfigManager.GetConfigTable("agentdata").Select("key=" + ConfigManager.Quote(key)));
        }

        public string GetContainerData(string containerId, string key)
        {
            return FirstValue(ConfigManager.GetConfigRows("containerdata", containerId, "key=" + ConfigManager.Quote(key), null));
        }

        public object GetServiceContainerService(string containerId, string serviceId, string serviceType)
        {
            return GetContainer(containerId).GetContainerService(serviceId, serviceType);
        }

        public object GetProviderContextDataValue(string key)
        {
            CallContextData data = (CallContextData)CallContext.GetData("SystemContextData");
            return data == null ? null : data.GetData(key);
        }

        internal BaseServiceContainer GetContainer(string containerId)
        {
            return containers.Find(c => c.Id == containerId);
        }

        private static string FirstValue(DataRow[] rows)
        {
            return rows == null || rows.Length == 0 ? null : Convert.ToString(rows[0]["value"]);
        }
    }
}

namespace Welranor.Framework.ServiceAgent
{
    public class FileLog
    {
        private readonly string path;

        public FileLog(string path)
        {
            this.path = path;
        }

        public void Write(string text)
        {
            lock (this)
            {
                File.AppendAllText(path, text + Environment.NewLine);
            }
        }
    }
}

namespace Welranor.Framework.Xml
{
    /// <summary>The settings: one DataSet read from and saved to ServiceAgent.xml.</summary>
    public class ConfigManager
    {
        private readonly string path;
        private readonly DataSet config = new DataSet("ServiceAgent");

        public ConfigManager(string path)
        {
            this.path = path;
            config.ReadXml(path);
        }

        public DataTable GetConfigTable(string name)
        {
            return config.Tables[name];
        }

        public void CreateConfigTable(string name, string[] columnNames, string[] dataTypes, bool containerColumn)
        {
            DataTable table = config.Tables.Add(name);
            if (containerColumn) table.Columns.Add("containerid", typeof(string));
            for (int i = 0; i < columnNames.Length; i++)
            {
                table.Columns.Add(columnNames[i], Type.GetType(dataTypes[i], true));
            }
        }

        public void CreateTableUniqueIndex(string table, string indexName, string[] columns)
        {
            DataTable dataTable = config.Tables[table];
            dataTable.Constraints.Add(new UniqueConstraint(indexName, Array.ConvertAll(columns, c => dataTable.Columns[c])));
        }

        /// <summary>The rows of one container, or null when the table is missing.</summary>
        public DataRow[] GetConfigRows(string table, string containerId, string filter, string sort)
        {
            DataTable dataTable = config.Tables[table];
            if (dataTable == null) return null;
            string where = "containerid=" + Quote(containerId);
            if (!string.IsNullOrEmpty(filter)) where += " and (" + filter + ")";
            return dataTable.Select(where, sort);
        }

        public void SaveConfig()
        {
            config.WriteXml(path, XmlWriteMode.WriteSchema);
        }

        internal static string Quote(string value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }
    }
}

namespace Welranor.Framework.ContextData
{
    /// <summary>What the consumer side sends with each call: the signed-in user.</summary>
    [Serializable]
    public class CallContextData : ILogicalThreadAffinative
    {
        private readonly Hashtable data = new Hashtable();

        public object GetData(string key)
        {
            return data[key];
        }

        internal void SetData(string key, object value)
        {
            data[key] = value;
        }
    }
}
