<%@ Application Codebehind="Global.asax.cs" Inherits="OBNENO.MvcApplication" Language="C#" %>
