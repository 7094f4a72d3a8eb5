/*
 * Handles orders and their detail lines through the ISales contract, scoped to the caller's org
 * code from the provider context. Reads run single queries through DataDML. AddSales, UpdateSales
 * and DeleteSales each open one connection and one transaction and pass both into private helpers,
 * so every statement of an operation commits or rolls back together. The helpers each fetch their
 * own DataDML, but all of them run on the connection and transaction they are given. UpdateSales
 * and DeleteSales first confirm the order belongs to the caller's org code.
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
	/// Summary description for Sales.
	/// </summary>

	public class Sales : RemoteServiceProvider, ISales
	{
		public Sales()
		{
		}

		public DataSet GetAllOrders(DataSet dsSearch)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM Orders";
			sqlSelect+=" WHERE 1=1 ";
			sqlSelect+=dataDML.MakeSearch(dsSearch);			
			// The org code clause comes after the search fragment, so it holds whatever MakeSearch
			// adds.
			sqlSelect+=" and OrgCode = "+dataDML.ToDbf(GetOrgCode());
			sqlSelect+=" ORDER BY OrderID ASC";			
			
			return dataDML.ExeQueryDs(sqlSelect,"orders");
		}
		public string GetAllOrdersSchema()
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			sqlSelect="SELECT * FROM Orders";
			sqlSelect+=" WHERE 1<>1 ";
			
			return dataDML.ExeQueryDs(sqlSelect,"orders").GetXmlSchema();			
		}

		public  DataSet GetOrderDetails(int orderId)
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM OrderDetails";
			sqlSelect+=" WHERE 1=1 ";
			sqlSelect+=" and OrderID = "+dataDML.ToDbf(orderId);			
			// The subquery keeps detail lines only when their order belongs to the caller's org
			// code. An order id from another org returns an empty "orderdetails" table rather than
			// its lines.
			sqlSelect+=" and OrderID IN (SELECT OrderID FROM Orders WHERE OrgCode = "+dataDML.ToDbf(GetOrgCode())+")";
			
			return dataDML.ExeQueryDs(sqlSelect,"orderdetails");			
		}
		public  DataSet GetOrderDetailsSchema()
		{
			DataDML dataDML=GetDataDML();

			string sqlSelect=null;

			sqlSelect="SELECT * FROM OrderDetails";
			sqlSelect+=" WHERE 1<>1 ";
			
			// Unlike the other schema methods, this returns the empty DataSet itself rather than
			// an XSD string; its table still carries the column layout.
			return dataDML.ExeQueryDs(sqlSelect,"orderdetails");			
		}


		public Int32 AddSales(DataSet dsOrder,DataSet dsOrderDetails)
		{
			DataDML dataDML=GetDataDML();
			
			Int32 orderId=-1;	// the order id if the order have been added
								// successfully


			// An Example of a transactional object. Database must be capable
			//to support transaction.

            //*** A New Update to Demonstrate Explicit Transaction EF Versioning
            
            using (DbConnection dbConnection = dataDML.GetConnection())
            {

                // The transaction is begun on the connection before any helper runs, and every
                // helper receives both objects so their statements join it.
                DbTransaction dbTransaction = dbConnection.BeginTransaction(IsolationLevel.ReadUncommitted);

                try
                {
                    // The order row is inserted first. Its generated id is then read on the same
                    // connection and transaction, and each detail line is inserted under that id.
                    AddOrder(dsOrder, dbConnection, dbTransaction);
                    orderId = GetOrderId(dbConnection, dbTransaction);

                    //**Using For each Loop Just For Demonstration Purpose**

                    foreach (DataRow dr in dsOrderDetails.Tables["orderdetails"].Rows)
                    {
                        // Each row of the "orderdetails" table becomes one insert. An empty table
                        // commits an order with no lines.
                        AddOrderDetails(orderId, dr, dbConnection, dbTransaction);
                    }//End of the Use Of For each (Usage Only for Demonstration)
                    
                    dbTransaction.Commit();

                }
                catch (Exception)
                {
                    // Any failure undoes the order and all detail lines inserted so far, then
                    // rethrows the original exception. orderId is returned only after a successful
                    // commit.
                    dbTransaction.Rollback();
                    throw;
                }
                finally
                {
                    dbTransaction.Dispose();
                }
            }

			return orderId;
		}
		
			private void  AddOrder(DataSet dsOrder,DbConnection conn,DbTransaction tran)
			{
				DataRow dr=dsOrder.Tables["orders"].Rows[0];

				DataDML dataDML=GetDataDML();

				string sqlInsert=null;
				sqlInsert="INSERT INTO Orders (OrgCode,CustomerID,EmployeeID,OrderDate,ShippedDate,Freight,ShipName) VALUES (";
				sqlInsert+=dataDML.ToDbf(GetOrgCode())+",";
				sqlInsert+=dataDML.ToDbf(dr["CustomerID"])+",";
				sqlInsert+=dataDML.ToDbf(dr["EmployeeID"])+",";
				sqlInsert+=dataDML.ToDbf(dr["OrderDate"])+",";
				sqlInsert+=dataDML.ToDbf(dr["ShippedDate"])+",";
				sqlInsert+=dataDML.ToDbf(dr["Freight"])+",";
				sqlInsert+=dataDML.ToDbf(dr["ShipName"])+")";

				dataDML.ExeNonQuery(sqlInsert,conn,tran);
			}

			private  void AddOrderDetails(Int32 orderId,DataRow dr,DbConnection conn,DbTransaction tran)
			{			
				DataDML dataDML=GetDataDML();

				string sqlInsert=null;
				sqlInsert="INSERT INTO OrderDetails (OrderID,ProductID,UnitPrice,Quantity) VALUES (";
				sqlInsert+=dataDML.ToDbf(orderId)+",";
				sqlInsert+=dataDML.ToDbf(dr["ProductID"])+",";
				sqlInsert+=dataDML.ToDbf(dr["UnitPrice"])+",";
				sqlInsert+=dataDML.ToDbf(dr["Quantity"])+")";

				dataDML.ExeNonQuery(sqlInsert,conn,tran);
			}

			private Int32 GetOrderId(DbConnection conn,DbTransaction tran)
			{
				DataDML dataDML=GetDataDML();

				string sqlSelect=null;

				// The id this connection's own insert made, whatever other orders came in since.
				sqlSelect="SELECT LAST_INSERT_ID()";

				DataSet dsId=dataDML.ExeQueryDs(sqlSelect,"order",conn,tran);

				// The first column of the first row holds the id. Convert.ToInt32 turns it into
				// the Int32 that AddSales returns.
				return Convert.ToInt32(dsId.Tables["order"].Rows[0][0]);
			}			

		public void UpdateSales(DataSet dsOrder,DataSet dsOrderDetails)
		{
            //*** A New Update to Demonstrate Explicit Transaction EF Versioning

            DataDML dataDML = GetDataDML();

            using (DbConnection dbConnection = dataDML.GetConnection())
            {
                DbTransaction dbTransaction = dbConnection.BeginTransaction();

                try
                {
                    Int32 orderId = Convert.ToInt32(dsOrder.Tables["orders"].Rows[0]["OrderID"]);

                    // An order id that does not belong to the caller's org code skips every
                    // change. The empty transaction still commits, and the method returns without
                    // error.
                    if (IsOrgOrder(orderId, dbConnection, dbTransaction))
                    {
                        UpdateOrder(dsOrder, dbConnection, dbTransaction);

                        // Detail lines are replaced, not merged: all existing lines are deleted,
                        // then each row of dsOrderDetails is inserted. For example, an order with
                        // 3 stored lines updated with a 2-row table ends up with exactly those 2
                        // lines.
                        DeleteOrderDetails(orderId, dbConnection, dbTransaction);
                        foreach (DataRow dr in dsOrderDetails.Tables["orderdetails"].Rows)
                        {
                            AddOrderDetails(orderId, dr, dbConnection, dbTransaction);
                        }
                    }

                    dbTransaction.Commit();
                }
                catch (Exception)
                {
                    dbTransaction.Rollback();
                    throw;
                }
                finally
                {
                    dbTransaction.Dispose();
                }
            }
		}
			private void UpdateOrder(DataSet dsOrder,DbConnection conn,DbTransaction tran)
			{
				DataRow dr=dsOrder.Tables["orders"].Rows[0];
				

				DataDML dataDML=GetDataDML();

				string sqlUpdate=null;
				sqlUpdate="UPDATE orders Set ";
				sqlUpdate+="CustomerID="+dataDML.ToDbf(dr["CustomerID"])+",";
				sqlUpdate+="EmployeeID="+dataDML.ToDbf(dr["EmployeeID"])+",";
				sqlUpdate+="OrderDate="+dataDML.ToDbf(dr["OrderDate"])+",";
				sqlUpdate+="ShippedDate="+dataDML.ToDbf(dr["ShippedDate"])+",";
				sqlUpdate+="Freight="+dataDML.ToDbf(dr["Freight"])+",";
				sqlUpdate+="ShipName="+dataDML.ToDbf(dr["ShipName"]);
				sqlUpdate+=" WHERE";
				sqlUpdate+=" OrderID="+dataDML.ToDbf(dr["OrderID"]);
				// The org code condition repeats the IsOrgOrder check in the UPDATE itself, so the
				// statement cannot touch another org's order even when called on its own.
				sqlUpdate+=" and OrgCode = "+dataDML.ToDbf(GetOrgCode());

				dataDML.ExeNonQuery(sqlUpdate,conn,tran);						
			}

			private bool IsOrgOrder(Int32 orderId,DbConnection conn,DbTransaction tran)
			{
				DataDML dataDML=GetDataDML();

				string sqlSelect=null;
				sqlSelect="SELECT COUNT(*) FROM Orders";
				sqlSelect+=" WHERE OrderID="+dataDML.ToDbf(orderId);
				sqlSelect+=" and OrgCode = "+dataDML.ToDbf(GetOrgCode());

				DataSet dsCount=dataDML.ExeQueryDs(sqlSelect,"ordercount",conn,tran);

				// COUNT(*) is 1 when the order exists under the caller's org code and 0 otherwise,
				// so any count above 0 means the order is the caller's.
				return Convert.ToInt32(dsCount.Tables["ordercount"].Rows[0][0])>0;
			}

			private void DeleteOrderDetails(Int32 orderId,DbConnection conn,DbTransaction tran)
			{		
				DataDML dataDML=GetDataDML();
				
				string sqlDelete=null;
				sqlDelete="DELETE FROM OrderDetails";
				sqlDelete+=" WHERE";
				sqlDelete+=" OrderID="+dataDML.ToDbf(orderId);
			
				// No org code condition is needed here because both callers run IsOrgOrder first
				// in the same transaction.
				dataDML.ExeNonQuery(sqlDelete,conn,tran);					
			}	

			private void DeleteOrder(Int32 orderId,DbConnection conn,DbTransaction tran)
			{		
				DataDML dataDML=GetDataDML();
				
				string sqlDelete=null;
				sqlDelete="DELETE FROM Orders";
				sqlDelete+=" WHERE";
				sqlDelete+=" OrderID="+dataDML.ToDbf(orderId);
				sqlDelete+=" and OrgCode = "+dataDML.ToDbf(GetOrgCode());
				
				dataDML.ExeNonQuery(sqlDelete,conn,tran);							
			}	


		public void DeleteSales(Int32 orderId)
		{
            DataDML dataDML = GetDataDML();

            using (DbConnection dbConnection = dataDML.GetConnection())
            {
                DbTransaction dbTransaction = dbConnection.BeginTransaction();

                try
                {
                    if (IsOrgOrder(orderId, dbConnection, dbTransaction))
                    {
                        // The detail lines go before the order row, so no line is left pointing at
                        // a removed order id, and both deletes roll back together on failure.
                        DeleteOrderDetails(orderId, dbConnection, dbTransaction);
                        DeleteOrder(orderId, dbConnection, dbTransaction);
                    }

                    dbTransaction.Commit();
                }
                catch (Exception)
                {
                    dbTransaction.Rollback();
                    throw;
                }
                finally
                {
                    dbTransaction.Dispose();
                }
            }
		}

		public DataSet GetAverageFreight(DataSet dsSearch)
		{
				DataDML dataDML=GetDataDML();

				string sqlSelect=null;
				// AVG over the caller's orders comes back as a single row in column "avgfreight".
				// If no order matches, SQL AVG yields NULL in that row.
				sqlSelect="SELECT AVG(Freight) as avgfreight FROM Orders";
				sqlSelect+=" WHERE 1=1";
				sqlSelect+=" and OrgCode = "+dataDML.ToDbf(GetOrgCode());
				sqlSelect+=dataDML.MakeSearch(dsSearch);				
			
				return dataDML.ExeQueryDs(sqlSelect,"freight");
		}
	
		public string GetAverageFreightSchema()
		{
			DataDML dataDML=GetDataDML();
			
			string sqlSelect=null;

			sqlSelect="SELECT AVG(Freight) as avgfreight FROM Orders";
			// Even with no matching rows, an aggregate without GROUP BY still gives one row. Only
			// its column layout is used for the XSD.
			sqlSelect+=" WHERE 1<>1";
			
			return dataDML.ExeQueryDs(sqlSelect,"freight").GetXmlSchema();			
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
