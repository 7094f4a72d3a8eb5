/*
 * Returns the whole Categories table as a DataSet whose table is named "categories", with no
 * search or org code filter. The query runs through a DataDML service that is looked up anew on
 * each call.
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
	/// Summary description for Categories.
	/// </summary>
	public class Categories : RemoteServiceProvider, ICategories
	{
		public Categories()
		{
		}

		public DataSet GetAllCategories()
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM Categories";
			
			return dataDML.ExeQueryDs(sqlSelect,"categories");
		}

		/*
		====================================================================
		These functions are some help functions. They are not exposed
		outside through the interface of this service
		====================================================================
		*/

		private DataDML  GetDataDML()
		{
			// The database service is found in two steps. This provider's container data names a
			// container and a service id, and that container then hands out the "DataDML" service;
			// the cast throws if it is anything else.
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
	}
}//End of namespace
