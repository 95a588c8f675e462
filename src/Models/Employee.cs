/*
 * Entity Framework maps this class to a table keyed on Emp_Id, with name, city and age columns.
 */
using System.ComponentModel.DataAnnotations;

namespace AngularJSCURD.Models
{
    public class Employee
    {
        [Key]
        public int Emp_Id { get; set; }
        public string Emp_Name { get; set; }
        public string Emp_City { get; set; }
        public int Emp_Age { get; set; }
    }
}
