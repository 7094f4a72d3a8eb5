/*
 * Exposes customer records, limited to the caller's org code, through the ICustomers contract.
 * Each public method first fetches a DataDML service and reads the org code from the provider
 * context. Reads, inserts and deletes build SQL text from ToDbf-formatted values and run it
 * through DataDML. UpdateCustomer instead opens its own connection and binds values as command
 * parameters. Record-taking methods read only the first row of the DataSet's "customers" table.
 */
using System;
using System.Data;
using System.Data.Common;
using Welranor.Framework.Service;
using Welranor.Framework.DAL;
using Welranor.Framework.Xml;
using Welranor.DemoServiceContracts;

namespace Welranor.DemoServiceProviderComSet
{
	/// <summary>
	/// Summary description for Customers.
	/// </summary>
	public class Customers : RemoteServiceProvider, ICustomers
	{
		public Customers()
		{
		}

		// this is an overriden function to override the
		//behaviour of the base class
		public override string Name()
		{
			return "DemoCustomerServiceProvider";
		}

		//An overriden method to override it from baseclass
		public override string Description()
		{
			return "This is Demo Customer Service Provider";
		}

		public DataSet GetAllCustomers(DataSet dsSearch)
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			// The "1=1" gives WHERE a condition from the start, so the search fragment and the org
			// code clause can each be appended with a leading "and". The result is sorted by
			// CustomerId, for example "ALFKI" before "BONAP".
			sqlSelect="SELECT * FROM Customers";
			sqlSelect+=" WHERE 1=1";
			sqlSelect+=dataDML.MakeSearch(dsSearch);
			sqlSelect+=" and OrgCode="+dataDML.ToDbf(GetOrgCode());
			sqlSelect+=" ORDER BY CustomerId ASC";
			
			return dataDML.ExeQueryDs(sqlSelect,"customers");
		}

		public string GetAllCustomersSchema()
		{
			DataDML dataDML=GetDataDML();
			string sqlSelect=null;
			sqlSelect="SELECT * FROM Customers";
			// "1<>1" matches no row, so the query returns only the column layout, which
			// GetXmlSchema turns into an XSD string.
			sqlSelect+=" WHERE 1<>1";
			
			return dataDML.ExeQueryDs(sqlSelect,"customers").GetXmlSchema();			
		}

		public void AddCustomer(DataSet dsRecord)
		{
			// Only row 0 is used. A missing "customers" table gives a null reference, and an empty
			// table throws IndexOutOfRangeException before any SQL runs.
			DataRow dr=dsRecord.Tables["customers"].Rows[0];

			DataDML dataDML=GetDataDML();
			
			string sqlInsert=null;
			sqlInsert="Insert into Customers ";
			sqlInsert+="(OrgCode,CustomerID,CompanyName,ContactName,ContactTitle,Address,City,Region,PostalCode,Country,Phone,Fax) VALUES (";
			// OrgCode comes from the provider context, not from the row, so a caller cannot insert
			// a customer under another org code.
			sqlInsert+=dataDML.ToDbf(GetOrgCode())+",";
			sqlInsert+=dataDML.ToDbf(dr["CustomerID"])+",";
			sqlInsert+=dataDML.ToDbf(dr["CompanyName"])+",";
			sqlInsert+=dataDML.ToDbf(dr["ContactName"])+",";
			sqlInsert+=dataDML.ToDbf(dr["ContactTitle"])+",";
			sqlInsert+=dataDML.ToDbf(dr["Address"])+",";
			sqlInsert+=dataDML.ToDbf(dr["City"])+",";
			sqlInsert+=dataDML.ToDbf(dr["Region"])+",";
			sqlInsert+=dataDML.ToDbf(dr["PostalCode"])+",";
			sqlInsert+=dataDML.ToDbf(dr["Country"])+",";
			sqlInsert+=dataDML.ToDbf(dr["Phone"])+",";
			sqlInsert+=dataDML.ToDbf(dr["Fax"])+")";

			dataDML.ExeNonQuery(sqlInsert);
		}

		//***** Example of Parameterized Updating Data using Custom Code
		//***** because of  null value support
		public void UpdateCustomer(DataSet dsRecord)
		{

			DataRow dr=dsRecord.Tables["customers"].Rows[0];
				
			DataDML dataDML=GetDataDML();
			
			// The connection is built from DataDML's own provider factory and connection string,
			// so the update reaches the same database as the other methods without going through
			// DataDML's execute helpers.
			DbProviderFactory dbProviderFactory=dataDML.DbProviderFactory;

			DbConnection dbConnection=dbProviderFactory.CreateConnection();
			dbConnection.ConnectionString=dataDML.ConnectionString;
			dbConnection.Open();
			DbCommand dbCommand=dbConnection.CreateCommand();
		
			string sqlUpdate=null;
			sqlUpdate +="Update Customers Set ";
			sqlUpdate +="CompanyName=?,";
			sqlUpdate +="ContactName=?,";
			sqlUpdate +="ContactTitle=?,";
			sqlUpdate +="Address=?,";
			sqlUpdate +="City=?,";
			sqlUpdate +="Region=?,";
			sqlUpdate +="PostalCode=?,";
			sqlUpdate +="Country=?,";
			sqlUpdate +="Phone=?,";
			sqlUpdate +="Fax=?";

			sqlUpdate+=" WHERE ";
			sqlUpdate+=" OrgCode=?";

			sqlUpdate+=" and CustomerID=?";

			dbCommand.CommandText=sqlUpdate;


			// The ? markers carry no names, so values bind in the order they are added. The ten
			// SET values come first, then OrgCode, then CustomerID; reordering these calls would
			// write values into the wrong columns. A null field arrives from the row as
			// DBNull.Value and is sent as SQL NULL.
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"CompanyName",DbType.String,dr["CompanyName"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"ContactName",DbType.String,dr["ContactName"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"ContactTitle",DbType.String,dr["ContactTitle"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"Address",DbType.String,dr["Address"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"City",DbType.String,dr["City"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"Region",DbType.String,dr["Region"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"PostalCode",DbType.String,dr["PostalCode"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"Country",DbType.String,dr["Country"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"Phone",DbType.String,dr["Phone"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"Fax",DbType.String,dr["Fax"])
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"OrgCode",DbType.String,GetOrgCode())
				);
			dbCommand.Parameters.Add(
				CreateParam(dbCommand,"CustomerID",DbType.String,dr["CustomerID"])
				);

			// The finally block closes the connection whether or not ExecuteNonQuery throws.
			try
			{
				dbCommand.ExecuteNonQuery();
			}
			finally
			{
				dbConnection.Close();
			}
		}
////***** ending of the example code


		//******* example function for perameterizedDML
		DbParameter CreateParam(DbCommand dbCommand,string name,DbType dbType,object value)
		{
			// The parameter is created by the command itself, so its type matches the provider
			// behind dbCommand.
			DbParameter dbParameter=dbCommand.CreateParameter();
			dbParameter.ParameterName=name;
			dbParameter.DbType=dbType;
			dbParameter.Value=value;
			return dbParameter;
		}


		public void DeleteCustomer(DataSet dsRecord)
		{
			DataRow dr=dsRecord.Tables["customers"].Rows[0];
				
			DataDML dataDML=GetDataDML();
			
			string sqlDelete=null;
			sqlDelete="DELETE FROM Customers";
			sqlDelete+=" WHERE";
			// The delete needs both the caller's org code and the row's CustomerID to match, so
			// the same CustomerID under another org is left untouched.
			sqlDelete+=" OrgCode="+dataDML.ToDbf(GetOrgCode());
			sqlDelete+=" and CustomerID="+dataDML.ToDbf(dr["CustomerID"]);
			
			dataDML.ExeNonQuery(sqlDelete);					
		}	

		public string GetCustomerCompanyName(string customerId)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;		
		
			sqlSelect="SELECT CompanyName FROM Customers";
			sqlSelect+=" WHERE 1=1";
			sqlSelect+=" and OrgCode="+dataDML.ToDbf(GetOrgCode());
			sqlSelect+=" and CustomerID="+dataDML.ToDbf(customerId);

			DataSet dsCustomer=dataDML.ExeQueryDs(sqlSelect,"customer");

			// With no matching customer the table is empty and Rows[0] throws
			// IndexOutOfRangeException. A NULL CompanyName comes back through Convert.ToString as
			// an empty string.
			return Convert.ToString(dsCustomer.Tables["customer"].Rows[0]["CompanyName"]);
		}
	
		/*
		====================================================================
		These functions are some help functions. They are not exposed
		outside through the interface of this service
		====================================================================
		*/

		private DataDML  GetDataDML()
		{
			string dbSPContainer=ServiceAgent.GetContainerData(ContainerId,"DbSPContainer");
			string dbServiceId=ServiceAgent.GetContainerData(ContainerId,"DbServiceId");
			
			return (DataDML)ServiceAgent.GetServiceContainerService(dbSPContainer,dbServiceId,"DataDML");
		}

		private string GetOrgCode()
		{
			// Convert.ToString turns a missing (null) context value into an empty string rather
			// than throwing.
			return Convert.ToString(ServiceAgent.GetProviderContextDataValue("OrgCode"));
	}

		private string GetUserCode()
		{
			return Convert.ToString(ServiceAgent.GetProviderContextDataValue("UserCode"));
		}
	}// End of class
} //End of namespace
