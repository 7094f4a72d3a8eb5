/*
 * Provides product listing, schema, insert, update and delete through the IProducts contract, with
 * no org code filter. Every method obtains a DataDML service and formats values into SQL text with
 * ToDbf. AddProduct is the only method that holds a connection across statements. It runs the
 * insert and then reads back the generated ProductID on that same connection, writing the ID into
 * the caller's row before returning the DataSet.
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
	/// Summary description for Products.
	/// </summary>
	/// 


	public class Products : RemoteServiceProvider, IProducts
	{
		public Products()
		{
		}

		public DataSet GetAllProducts(DataSet dsSearch)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM Products";
			sqlSelect+=" WHERE 1=1 ";
			sqlSelect+=dataDML.MakeSearch(dsSearch);
			sqlSelect+=" ORDER BY ProductID ASC";
			
			return dataDML.ExeQueryDs(sqlSelect,"products");
		}
		
		public string GetAllProductsSchema()
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			sqlSelect="SELECT * FROM Products";
			sqlSelect+=" WHERE 1<>1";
			
			return dataDML.ExeQueryDs(sqlSelect,"products").GetXmlSchema();			
		}

		public DataSet AddProduct(DataSet dsRecord)
		{
			// ProductID is not in the insert column list; it is filled in afterwards from the
			// database.
			DataRow dr=dsRecord.Tables["products"].Rows[0];

			DataDML dataDML=GetDataDML();

			string sqlInsert=null;
			sqlInsert="INSERT INTO Products ";
			sqlInsert+="(ProductName,SupplierID,CategoryID,QuantityPerUnit,UnitPrice,UnitsInStock,UnitsOnOrder,ReorderLevel) VALUES (";
			sqlInsert+=dataDML.ToDbf(dr["ProductName"])+",";
			sqlInsert+=dataDML.ToDbf(dr["SupplierID"])+",";
			sqlInsert+=dataDML.ToDbf(dr["CategoryID"])+",";
			sqlInsert+=dataDML.ToDbf(dr["QuantityPerUnit"])+",";
			sqlInsert+=dataDML.ToDbf(dr["UnitPrice"])+",";
			sqlInsert+=dataDML.ToDbf(dr["UnitsInStock"])+",";
			sqlInsert+=dataDML.ToDbf(dr["UnitsOnOrder"])+",";
			sqlInsert+=dataDML.ToDbf(dr["ReorderLevel"])+")";

			// One connection serves both the insert and the id lookup. The using block disposes it
			// even if either step throws.
			using(DbConnection dbConnection=dataDML.GetConnection())
			{
				int count=dataDML.ExeNonQuery(sqlInsert,dbConnection,null);
				// The row count from the insert decides whether to read an id. With 0 rows
				// inserted, ProductID stays as the caller sent it and the DataSet's changes are
				// not accepted.
				if(count>0)
				{
					// This must run on the insert's connection and before the using block ends,
					// because the id query answers only for that connection.
					dr["ProductID"]=GetProductId(dbConnection);
					// AcceptChanges marks the filled-in ProductID and the rest of the row as
					// unchanged, so the returned DataSet shows no pending edits.
					dsRecord.AcceptChanges();
				}
			}
			return dsRecord;
		}

		private int GetProductId(DbConnection conn)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			// The id the connection's own insert made, whatever other products came in since.
			sqlSelect="SELECT LAST_INSERT_ID()";

			// No transaction is passed (null), matching the insert that ran on this connection
			// without one.
			DataSet dsId=dataDML.ExeQueryDs(sqlSelect,"id",conn,null);

			return Convert.ToInt32(dsId.Tables["id"].Rows[0][0]);			
		}

		public void UpdateProduct(DataSet dsRecord)
		{
			DataRow dr=dsRecord.Tables["products"].Rows[0];
				
			DataDML dataDML=GetDataDML();
			
			string sqlUpdate=null;
			sqlUpdate="UPDATE Products Set";
			sqlUpdate+=" ProductName="+dataDML.ToDbf(dr["ProductName"])+",";
			sqlUpdate+=" SupplierID="+dataDML.ToDbf(dr["SupplierID"])+",";
			sqlUpdate+=" CategoryID="+dataDML.ToDbf(dr["CategoryID"])+",";
			sqlUpdate+=" QuantityPerUnit="+dataDML.ToDbf(dr["QuantityPerUnit"])+",";
			sqlUpdate+=" UnitPrice="+dataDML.ToDbf(dr["UnitPrice"])+",";
			sqlUpdate+=" UnitsInStock="+dataDML.ToDbf(dr["UnitsInStock"])+",";
			sqlUpdate+=" UnitsOnOrder="+dataDML.ToDbf(dr["UnitsOnOrder"])+",";
			sqlUpdate+=" ReorderLevel="+dataDML.ToDbf(dr["ReorderLevel"]);
			sqlUpdate+=" WHERE ";
			// Only the row's ProductID picks the target. An id with no match updates nothing and
			// raises no error here.
			sqlUpdate+="ProductID="+dataDML.ToDbf(dr["ProductID"]);

			dataDML.ExeNonQuery(sqlUpdate);		
		}

		public void DeleteProduct(DataSet dsRecord)
		{
			DataRow dr=dsRecord.Tables["products"].Rows[0];
				
			DataDML dataDML=GetDataDML();
			
			string sqlDelete=null;
			sqlDelete="DELETE FROM Products ";
			sqlDelete+=" WHERE";
			// The delete is keyed on ProductID alone.
			sqlDelete+=" ProductID="+dataDML.ToDbf(dr["ProductID"]);

			dataDML.ExeNonQuery(sqlDelete);					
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
} //End of namespace
