<%@ Application Inherits="Bag.Web.Global" Language="C#" %>
