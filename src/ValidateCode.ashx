<%@ WebHandler Language="C#" Class="Bag.Web.ValidateCode" %>
