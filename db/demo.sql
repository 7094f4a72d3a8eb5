-- The demo database: the tables and columns that the SQL of the provider set reads and writes, with a few rows.
DROP TABLE IF EXISTS OrderDetails, Orders, Products, Customers, Suppliers, Categories, Employees;

CREATE TABLE Customers (
  CustomerID VARCHAR(5) NOT NULL PRIMARY KEY,
  OrgCode VARCHAR(10), CompanyName VARCHAR(40), ContactName VARCHAR(30), ContactTitle VARCHAR(30),
  Address VARCHAR(60), City VARCHAR(15), Region VARCHAR(15), PostalCode VARCHAR(10), Country VARCHAR(15),
  Phone VARCHAR(24), Fax VARCHAR(24)
);
CREATE TABLE Employees (
  EmployeeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LastName VARCHAR(20), FirstName VARCHAR(10), Title VARCHAR(30), City VARCHAR(15), Country VARCHAR(15)
);
CREATE TABLE Suppliers (
  SupplierID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CompanyName VARCHAR(40), ContactName VARCHAR(30), City VARCHAR(15), Country VARCHAR(15), Phone VARCHAR(24)
);
CREATE TABLE Categories (
  CategoryID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CategoryName VARCHAR(15), Description VARCHAR(100)
);
CREATE TABLE Products (
  ProductID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProductName VARCHAR(40), SupplierID INT, CategoryID INT, QuantityPerUnit VARCHAR(20),
  UnitPrice DECIMAL(10,2), UnitsInStock INT, UnitsOnOrder INT, ReorderLevel INT
);
CREATE TABLE Orders (
  OrderID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OrgCode VARCHAR(10), CustomerID VARCHAR(5), EmployeeID INT, OrderDate DATETIME, ShippedDate DATETIME,
  Freight DECIMAL(10,2), ShipName VARCHAR(40)
);
CREATE TABLE OrderDetails (
  OrderID INT, ProductID INT, UnitPrice DECIMAL(10,2), Quantity INT,
  INDEX (OrderID)
);

INSERT INTO Customers (CustomerID, OrgCode, CompanyName, ContactName, ContactTitle, Address, City, Region, PostalCode, Country, Phone, Fax) VALUES
  ('ALFKI', 'ORG1', 'Alfreds Futterkiste', 'Maria Anders', 'Sales Representative', 'Obere Str. 57', 'Berlin', NULL, '12209', 'Germany', '030-0074321', '030-0076545'),
  ('ANATR', 'ORG1', 'Ana Trujillo Emparedados', 'Ana Trujillo', 'Owner', 'Avda. de la Constitucion 2222', 'Mexico D.F.', NULL, '05021', 'Mexico', '(5) 555-4729', NULL),
  ('BERGS', 'ORG1', 'Berglunds snabbkop', 'Christina Berglund', 'Order Administrator', 'Berguvsvagen 8', 'Lulea', NULL, 'S-958 22', 'Sweden', '0921-12 34 65', NULL),
  ('OTHER', 'ORG2', 'Other Org Trading', 'Paul Other', 'Owner', '1 Main St', 'Boston', 'MA', '02101', 'USA', '555-0100', NULL);
INSERT INTO Employees (LastName, FirstName, Title, City, Country) VALUES
  ('Davolio', 'Nancy', 'Sales Representative', 'Seattle', 'USA'),
  ('Fuller', 'Andrew', 'Vice President, Sales', 'Tacoma', 'USA'),
  ('Leverling', 'Janet', 'Sales Representative', 'Kirkland', 'USA');
INSERT INTO Suppliers (CompanyName, ContactName, City, Country, Phone) VALUES
  ('Exotic Liquids', 'Charlotte Cooper', 'London', 'UK', '(171) 555-2222'),
  ('New Orleans Cajun Delights', 'Shelley Burke', 'New Orleans', 'USA', '(100) 555-4822'),
  ('Tokyo Traders', 'Yoshi Nagase', 'Tokyo', 'Japan', '(03) 3555-5011');
INSERT INTO Categories (CategoryName, Description) VALUES
  ('Beverages', 'Soft drinks, coffees, teas, beers, and ales'),
  ('Condiments', 'Sweet and savory sauces, relishes, spreads, and seasonings'),
  ('Seafood', 'Seaweed and fish');
INSERT INTO Products (ProductName, SupplierID, CategoryID, QuantityPerUnit, UnitPrice, UnitsInStock, UnitsOnOrder, ReorderLevel) VALUES
  ('Chai', 1, 1, '10 boxes x 20 bags', 18.00, 39, 0, 10),
  ('Chang', 1, 1, '24 - 12 oz bottles', 19.00, 17, 40, 25),
  ('Chef Anton''s Cajun Seasoning', 2, 2, '48 - 6 oz jars', 22.00, 53, 0, 0),
  ('Ikura', 3, 3, '12 - 200 ml jars', 31.00, 31, 0, 0);
INSERT INTO Orders (OrgCode, CustomerID, EmployeeID, OrderDate, ShippedDate, Freight, ShipName) VALUES
  ('ORG1', 'ALFKI', 1, '2026-01-10 00:00:00', '2026-01-15 00:00:00', 30.00, 'Alfreds Futterkiste'),
  ('ORG1', 'ALFKI', 2, '2026-03-05 00:00:00', '2026-03-09 00:00:00', 50.00, 'Alfreds Futterkiste'),
  ('ORG1', 'ALFKI', 1, '2026-09-20 00:00:00', NULL, 100.00, 'Alfreds Futterkiste'),
  ('ORG1', 'ANATR', 3, '2026-02-14 00:00:00', '2026-02-20 00:00:00', 12.50, 'Ana Trujillo Emparedados'),
  ('ORG2', 'OTHER', 2, '2026-04-01 00:00:00', NULL, 80.00, 'Other Org Trading');
INSERT INTO OrderDetails (OrderID, ProductID, UnitPrice, Quantity) VALUES
  (1, 1, 18.00, 12), (1, 2, 19.00, 10), (2, 3, 22.00, 5), (3, 4, 31.00, 2), (4, 1, 18.00, 6), (5, 2, 19.00, 1);
