<%@ Application Inherits="AngularJSCURD.MvcApplication" %>
