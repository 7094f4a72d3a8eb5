/*
 * Serves employee records, and also defines a message interceptor that rewrites a call's search
 * DataSet and logs failed calls. The employee methods fetch a DataDML service and run SQL text
 * through it. Search results come back in a table named "zemployees", and single lookups go
 * through a table named "employee". The interceptor reads the remoting call message before the
 * base class handles the request, and reads the return message before the base class handles the
 * response.
 */
using System;
using System.Data;
using System.Data.Common;
using Welranor.Framework.Service;
using Welranor.Framework.DAL;
using Welranor.Framework.Xml;
using Welranor.DemoServiceContracts;
using Welranor.Framework.Interceptor;

namespace Welranor.DemoServiceProviderComSet

{
	/// <summary>
	/// Summary description for Employees.
	/// </summary>
	/// 


	public class Employees : RemoteServiceProvider, IEmployees
	{
		public Employees()
		{
		}

		public DataSet GetAllEmployees(DataSet dsSearch)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM Employees";
			// MakeSearch's fragment follows "WHERE 1=1 " directly; no org code clause is added to
			// this query.
			sqlSelect+=" WHERE 1=1 ";
			sqlSelect+=dataDML.MakeSearch(dsSearch);
			sqlSelect+=" ORDER BY EmployeeID ASC";
			
			return dataDML.ExeQueryDs(sqlSelect,"zemployees");
		}

		public string GetAllEmployeesSchema()
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			sqlSelect="SELECT * FROM Employees";
			// No row matches, so only the column layout of Employees reaches the XSD.
			sqlSelect+=" WHERE 1<>1 ";

			return dataDML.ExeQueryDs(sqlSelect,"zemployees").GetXmlSchema();
		}

		public string GetEmployeeName(int employeeId)
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			sqlSelect="SELECT FirstName,LastName FROM Employees";
			sqlSelect+=" WHERE 1=1";
			sqlSelect+=" and EmployeeID="+dataDML.ToDbf(employeeId);

			DataSet dsEmployee=dataDML.ExeQueryDs(sqlSelect,"employee");

			// The name is the first name, a space and the last name. A NULL part becomes an empty
			// string, so a missing last name leaves a trailing space. An unknown id leaves the
			// table empty and Rows[0] throws.
			string fullName=Convert.ToString(dsEmployee.Tables["employee"].Rows[0]["FirstName"])+" "+Convert.ToString(dsEmployee.Tables["employee"].Rows[0]["LastName"]);

			return fullName;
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
			return Convert.ToString(ServiceAgent.GetProviderContextDataValue("OrgCode"));
	}

		private string GetUserCode()
		{
			return Convert.ToString(ServiceAgent.GetProviderContextDataValue("UserCode"));
		}


	}  // End of class

	//Message Interceptor
	public class SupplierMessageInterceptor : BaseRemoteServiceProviderMessageInterceptor 
	{
		public SupplierMessageInterceptor()
		{
		}

		public override System.Runtime.Remoting.Messaging.IMessage ProcessRequestMessage(System.Runtime.Remoting.Messaging.IMessage requestMsg)
		{
            //An implementation of Demo of read from a Methode Call Message
            System.Runtime.Remoting.Messaging.IMethodCallMessage msgc = (System.Runtime.Remoting.Messaging.IMethodCallMessage)requestMsg;
            // The first argument of the intercepted call is cast to DataSet. The cast, the
            // "drillsearch" table lookup and Rows[0] all fail unless the call passes such a
            // DataSet with at least one row.
            DataSet ds = (DataSet)msgc.GetArg(0);

            // Row 0 of the search is overwritten to an "=" operator with the "from" value "1"
            // before the base class processes the request, whatever the caller sent.
            ds.Tables["drillsearch"].Rows[0]["drsoperator"] = "=";
            ds.Tables["drillsearch"].Rows[0]["drsvaluefrom"] = "1";
            
            return base.ProcessRequestMessage (requestMsg);
		}

		public override System.Runtime.Remoting.Messaging.IMessage ProcessResponseMessage(System.Runtime.Remoting.Messaging.IMessage requestMsg, System.Runtime.Remoting.Messaging.IMessage responseMsg)
		{
			//An Implementation of Demo of Write in the Method Return Message
			System.Runtime.Remoting.Messaging.IMethodReturnMessage msgr=(System.Runtime.Remoting.Messaging.IMethodReturnMessage)responseMsg;
			// Only the exception's message is written to the file log. The response itself is
			// handed to the base class unchanged.
			if ( msgr.Exception != null )
			{
				//The exception was thrown
				//writing this thrown exception to Log file

				ServiceAgent.FileLog.Write (msgr.Exception.Message);
			}
 

			return base.ProcessResponseMessage (requestMsg,responseMsg);
		}
	} //End of class SupplierMessageInterceptor
} //End of namespace
