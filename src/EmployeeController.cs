/*
 * Serves employee records as JSON and accepts posted employees to add, delete or update them in
 * the database. Each action opens its own AngularDBEntities context in a using block, so calls
 * share no state and each change is saved before the context is disposed. The write actions return
 * a plain text message rather than JSON, with a separate message when the posted employee is null.
 */
using AngularJSCURD.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using static System.Net.Mime.MediaTypeNames;

namespace AngularJSCURD.Controllers
{
    public class EmployeeController : Controller
    {
        // GET: Employee
        public ActionResult Index()
        {
            return View();
        }


        public JsonResult Get_AllEmployee()
        {
            using (AngularDBEntities db=new AngularDBEntities())
            {
                // ToList runs the query while the context is still open, so the returned list no
                // longer needs the database when the Json result is serialized.
                List<Employee> list = db.Employees.ToList(); 
                return Json(list,JsonRequestBehavior.AllowGet);

            }


        }


        public JsonResult Get_EmployeeById(string Id)
        {
            using (AngularDBEntities db = new AngularDBEntities())
            {
                // int.Parse throws on a null or non-numeric Id; Find returns null when no row has
                // that key, and that null is sent as JSON.
                int emp_id=int.Parse(Id);
              
                Employee employee = db.Employees.Find(emp_id);
                return Json(employee, JsonRequestBehavior.AllowGet);

            }


        }
        [HttpPost]
        public string Insert_Employee(Employee Employe)
        {
            var message = "";
            if (Employe != null)
            {
                using (AngularDBEntities db=new AngularDBEntities())
                {
                    db.Employees.Add(Employe);
                    db.SaveChanges();
                    message = "افزودن با موفقیت انجام شد ";
                }


            }
            else
            {
                message = "لطفا دوباره امتحان کنید";
            }
            return message;
        }


        [HttpPost]
        public string Delete_Employee(Employee Emp)
        {
            var message = "";
            if (Emp != null)
            {
                using (AngularDBEntities db = new AngularDBEntities())
                {
                    var v = db.Entry(Emp);
                    // The posted employee is new to this fresh context, so it is attached as
                    // unchanged and then marked deleted by its key, letting SaveChanges delete the
                    // row without loading it first.
                    if (v.State == EntityState.Detached)
                    {
                        db.Employees.Attach(Emp);
                        db.Employees.Remove(Emp);
                    }

                    db.SaveChanges();
                    message = "حذف با موفیقت انجام شد";

                }


            }
            else
            {
                message = "دوباره امتحان کنید ";
            }
            return message;
        }

        [HttpPost]
        public string Update_Employee(Employee Emp)
        {
            var message = "";
            if (Emp!=null)
            {
                using (AngularDBEntities db=new AngularDBEntities())
                {
                    var exisitingEmployee = db.Employees.Where(s => s.Emp_Id == Emp.Emp_Id).FirstOrDefault();
                    // Returning here still disposes the context through the using block.
                    if (exisitingEmployee == null)
                    {
                        return "لطفا دوباره امتحان کنید ";
                    }

                    // Only age, city and name are copied onto the loaded row; other posted fields
                    // are ignored.
                    exisitingEmployee.Emp_Age = Emp.Emp_Age;
                    exisitingEmployee.Emp_City = Emp.Emp_City;
                    exisitingEmployee.Emp_Name = Emp.Emp_Name;

                    db.SaveChanges();
                    message = "بروز رسانی با موفقیت انجام شد ";

                }
            }
            else
            {
                message = "لطفا دوباره امتحان کنید ";

            }
            return message;
        }



    }
}
