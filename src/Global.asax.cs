/*
 * Registers the application's only MVC route when the application starts.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace AngularJSCURD
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            // Omitted segments take these defaults, so a bare path reaches Home's Index action.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}",
                new { controller = "Home", action = "Index" });
        }
    }
}
