<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddFav.aspx.cs" Inherits="Bag.Web.AddFav" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>加入收藏</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
