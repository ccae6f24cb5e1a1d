/*
 * Builds, in its constructor, a data set with one table named Employees that has seven columns and
 * nine fixed rows. Each new instance is a separate copy of the same data.
 */
using System;
using System.Data;

namespace GardeRel.Data
{
    /// <summary>
    /// Sample data of the preview grids: the table Employees.
    /// </summary>
    public class EmployeesDataSet : DataSet
    {
        public EmployeesDataSet()
        {
            // Tables.Add returns the new table, and the name lets consumers look it up as
            // Tables["Employees"].
            DataTable table = Tables.Add("Employees");
            // EmployeeID has no key or uniqueness constraint here, so duplicate IDs would be
            // accepted.
            table.Columns.Add("EmployeeID", typeof(int));
            table.Columns.Add("LastName", typeof(string));
            table.Columns.Add("FirstName", typeof(string));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Country", typeof(string));
            table.Columns.Add("City", typeof(string));
            table.Columns.Add("HireDate", typeof(DateTime));
            // Row values are given by position and must follow the column order above: ID, last
            // name, first name, title, country, city, hire date. A value that cannot convert to
            // its column's type makes Rows.Add throw.
            table.Rows.Add(1, "Davolio", "Nancy", "Sales Representative", "USA", "Seattle", new DateTime(1992, 5, 1));
            table.Rows.Add(2, "Fuller", "Andrew", "Vice President, Sales", "USA", "Tacoma", new DateTime(1992, 8, 14));
            table.Rows.Add(3, "Leverling", "Janet", "Sales Representative", "USA", "Kirkland", new DateTime(1992, 4, 1));
            table.Rows.Add(4, "Peacock", "Margaret", "Sales Representative", "USA", "Redmond", new DateTime(1993, 5, 3));
            table.Rows.Add(5, "Buchanan", "Steven", "Sales Manager", "UK", "London", new DateTime(1993, 10, 17));
            table.Rows.Add(6, "Suyama", "Michael", "Sales Representative", "UK", "London", new DateTime(1993, 10, 17));
            table.Rows.Add(7, "King", "Robert", "Sales Representative", "UK", "London", new DateTime(1994, 1, 2));
            table.Rows.Add(8, "Callahan", "Laura", "Inside Sales Coordinator", "USA", "Seattle", new DateTime(1994, 3, 5));
            table.Rows.Add(9, "Dodsworth", "Anne", "Sales Representative", "UK", "London", new DateTime(1994, 11, 15));
        }
    }
}
