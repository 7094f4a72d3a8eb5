using System;
using System.Data;
using System.Data.Common;
using Welranor.Framework.Service;
using Welranor.Framework.DAL;
using Welranor.Framework.Xml;
using Welranor.DemoServiceContracts;

using Welranor.Framework.CustomAttributes;

namespace Welranor.DemoServiceProviderComSet

{
	/// <summary>
	/// Summary description for Suppliers.
	/// </summary>
	[ExecutionInitializationInterceptor("SupplierInitializationInterceptor")]
//The above attribute tells the SPContainer to call
	//an initialization interceptor object


	public class Suppliers : RemoteServiceProvider, ISuppliers
	{
		
		public Suppliers()
		{

		}

		
		public DataSet GetAllSuppliers(DataSet dsSearch)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM Suppliers";
			sqlSelect+=" WHERE 1=1 ";
			sqlSelect+=dataDML.MakeSearch(dsSearch);
			sqlSelect+=" ORDER BY SupplierID ASC";
			
			DataSet dsSuppliers=dataDML.ExeQueryDs(sqlSelect,"suppliers");
		
			// Business rule are enforced here
			// using private properties

			if(dsSuppliers.Tables["Suppliers"].Rows.Count>maxno)
			{
				// The exception reaches the caller in place of the data.
				throw new Exception("Maximum No of Record Exceeded");
			}

			return dsSuppliers;
		}
		
		public string GetAllSuppliersSchema()
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			sqlSelect="SELECT * FROM Suppliers";
			sqlSelect+=" WHERE 1<>1 ";
			
			return dataDML.ExeQueryDs(sqlSelect,"suppliers").GetXmlSchema();			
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
	
		//These show how business rules can be enforced upon the functionality
		private int maxno=0;
		/// <summary>
		/// The initialization interceptor sets this. Until then it stays 0.
		/// </summary>
		public int MaxNo
		{
			set
			{
				maxno	=	value;
			}

			get
			{
				return maxno;
			}
		}

	} // End of class

	public class SupplierMessageInitialization : Welranor.Framework.Interceptor.BaseRemoteServiceProviderInitializationInterceptor
	{
		public SupplierMessageInitialization()
		{
		}

		/// <summary>
		/// obj is cast to Suppliers, so attaching this interceptor to another provider class
		/// throws. With 100, up to 100 rows pass the check.
		/// </summary>
		public override void InstanceObject(MarshalByRefObject obj)
		{
			//Setting the maximum allowable rows as 100
			((Suppliers)obj).MaxNo=100;
		}

	}//End of the Interceptor Class
} //End of the Namespace
