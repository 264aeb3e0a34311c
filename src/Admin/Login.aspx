<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Bag.Web.Admin.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
    <form id="form1" runat="server">
        <table align="center">
            <tr><td colspan="2"><h3>箱包商城管理后台</h3></td></tr>
            <tr><td>用户名：</td><td><asp:TextBox ID="txtUserId" runat="server"></asp:TextBox></td></tr>
            <tr><td>密码：</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>验证码：</td><td><asp:TextBox ID="txtValidateCode" runat="server" Width="60"></asp:TextBox>
                <img src="../ValidateCode.ashx?key=ValidateCode" alt="验证码" /></td></tr>
            <tr><td></td><td><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="ClickOnceButton1_Click" /></td></tr>
        </table>
    </form>
</body>
</html>
