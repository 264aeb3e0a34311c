<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddCart.cs" Inherits="Bag.Web.AddCart" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>加入购物车</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
