<%@ Application Inherits="Shoe_Store.MvcApplication" Language="C#" %>
