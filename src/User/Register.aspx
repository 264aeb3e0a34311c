<%@ Page Title="会员注册" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="../Register.aspx.cs" Inherits="Bag.Web.Register" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>新会员注册</h3>
    <table>
        <tr><td>邮箱：</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtEmail" ErrorMessage="请输入邮箱"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ErrorMessage="邮箱格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator></td></tr>
        <tr><td>用户名：</td><td><asp:TextBox ID="txtName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入用户名"></asp:RequiredFieldValidator></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="txtPassWord" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassWord" ErrorMessage="请输入密码"></asp:RequiredFieldValidator>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtPassWord" ErrorMessage="密码为6-16位" ValidationExpression=".{6,16}"></asp:RegularExpressionValidator></td></tr>
        <tr><td>确认密码：</td><td><asp:TextBox ID="txtPassWordSecond" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPassWordSecond" ErrorMessage="请再次输入密码"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPassWordSecond" ControlToCompare="txtPassWord" ErrorMessage="两次密码不一致"></asp:CompareValidator></td></tr>
        <tr><td>验证码：</td><td><asp:TextBox ID="txtCode" runat="server" Width="60"></asp:TextBox>
            <img src="../ValidateCode.ashx?key=RegVc" alt="验证码" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txtCode" ErrorMessage="请输入验证码"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="注册" OnClick="ImageButton1_Click" /></td></tr>
    </table>
</asp:Content>
