/*
 * Declares the interfaces of a greeting service, a mail service and data services for customers,
 * products, sales, employees, categories and suppliers, whose list methods take and return
 * DataSets.
 */
using System;
using System.Data;

namespace HelloWorldContract
{
    public interface IHelloWorld
    {
        string Greeting();
    }
}

namespace Welranor.DemoDSBusEmailServiceContract
{
    public interface IEmail
    {
        void SendMail(string subject, string message);
    }
}

namespace Welranor.DemoServiceContracts
{
    public interface ICustomers
    {
        /// <summary>
        /// Like the other list methods that take a search set, this can serve as a drill's list
        /// method. HyperdrillService then passes it the drillsearch set built from its search bar
        /// and shows the first table of the result.
        /// </summary>
        DataSet GetAllCustomers(DataSet dsSearch);
        /// <summary>
        /// A drill's schema method: HyperdrillService reads this string with ReadXmlSchema and
        /// lists the columns of its first table as search fields.
        /// </summary>
        string GetAllCustomersSchema();
        void AddCustomer(DataSet dsRecord);
        void UpdateCustomer(DataSet dsRecord);
        void DeleteCustomer(DataSet dsRecord);
        string GetCustomerCompanyName(string customerId);
    }

    public interface IProducts
    {
        DataSet GetAllProducts(DataSet dsSearch);
        string GetAllProductsSchema();
        DataSet AddProduct(DataSet dsRecord);
        void UpdateProduct(DataSet dsRecord);
        void DeleteProduct(DataSet dsRecord);
    }

    public interface ISales
    {
        DataSet GetAllOrders(DataSet dsSearch);
        string GetAllOrdersSchema();
        DataSet GetOrderDetails(int orderId);
        DataSet GetOrderDetailsSchema();
        Int32 AddSales(DataSet dsOrder, DataSet dsOrderDetails);
        void UpdateSales(DataSet dsOrder, DataSet dsOrderDetails);
        void DeleteSales(Int32 orderId);
        DataSet GetAverageFreight(DataSet dsSearch);
        string GetAverageFreightSchema();
    }

    public interface IEmployees
    {
        DataSet GetAllEmployees(DataSet dsSearch);
        string GetAllEmployeesSchema();
        string GetEmployeeName(int employeeId);
    }

    public interface ICategories
    {
        /// <summary>
        /// Takes no search set; LoadBrowserData calls a list method that has no parameters with no
        /// arguments.
        /// </summary>
        DataSet GetAllCategories();
    }

    public interface ISuppliers
    {
        DataSet GetAllSuppliers(DataSet dsSearch);
        string GetAllSuppliersSchema();
    }
}
