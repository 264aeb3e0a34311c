<%@ Page Title="找回密码" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="../GetPassword.aspx.cs" Inherits="Bag.Web.GetPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>找回密码</h3>
    <p>请输入您注册时使用的邮箱，登录密码将发送到该邮箱。</p>
    <table>
        <tr><td>邮箱：</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEmail" ErrorMessage="请输入邮箱"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ErrorMessage="邮箱格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator></td></tr>
        <tr><td>验证码：</td><td><asp:TextBox ID="txtValdate" runat="server" Width="60"></asp:TextBox>
            <img src="../ValidateCode.ashx?key=ValidateCodeWeb" alt="验证码" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtValdate" ErrorMessage="请输入验证码"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="发送密码" OnClick="ImageButton1_Click" />
            <a href="Login.aspx">返回登录</a></td></tr>
    </table>
</asp:Content>
