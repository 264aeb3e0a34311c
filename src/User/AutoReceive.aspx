<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AutoReceive.aspx.cs" Inherits="Bag.Web.User.AutoReceive" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>支付结果</title></head>
<body>
    <form id="form1" runat="server">
        <%= status_msg %>
    </form>
</body>
</html>
