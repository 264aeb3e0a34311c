<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="return_url.aspx.cs" Inherits="Bag.Web.return_url" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>支付宝支付结果</title></head>
<body>
    <h3>支付宝支付结果</h3>
    <table>
        <tr><td>支付结果：</td><td><asp:Label ID="lbMsg" runat="server"></asp:Label></td></tr>
        <tr><td>订单号：</td><td><asp:Label ID="lborderNum" runat="server"></asp:Label></td></tr>
        <tr><td>支付宝交易号：</td><td><asp:Label ID="lbTxt" runat="server"></asp:Label></td></tr>
    </table>
    <p><a href="Default.aspx">返回首页</a></p>
</body>
</html>
