<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Receive.aspx.cs" Inherits="Bag.Web.User.Receive" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>支付结果</title></head>
<body>
    <form id="form1" runat="server">
        <%= status_msg %>
    </form>
</body>
</html>
