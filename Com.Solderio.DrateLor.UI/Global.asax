<%@ Application Inherits="Com.Solderio.DrateLor.UI.MvcApplication" Language="C#" %>
