<%@ Page Title="会员登录" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="../Login.cs" Inherits="Bag.Web.Login" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <table width="100%">
        <tr valign="top">
            <td width="50%">
                <h3>会员登录</h3>
                <table>
                    <tr><td>邮箱：</td><td><asp:TextBox ID="TxtLoginUserId" runat="server"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TxtLoginUserId" ErrorMessage="请输入邮箱" ValidationGroup="login"></asp:RequiredFieldValidator>
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TxtLoginUserId" ErrorMessage="邮箱格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ValidationGroup="login"></asp:RegularExpressionValidator></td></tr>
                    <tr><td>密码：</td><td><asp:TextBox ID="TxtLoginPassword" runat="server" TextMode="Password"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TxtLoginPassword" ErrorMessage="请输入密码" ValidationGroup="login"></asp:RequiredFieldValidator></td></tr>
                    <tr><td>验证码：</td><td><asp:TextBox ID="TxtValCode" runat="server" Width="60"></asp:TextBox>
                        <img src="../ValidateCode.ashx?key=loginvc" alt="验证码" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TxtValCode" ErrorMessage="请输入验证码" ValidationGroup="login"></asp:RequiredFieldValidator></td></tr>
                    <tr><td></td><td><asp:ImageButton ID="btnLogin" runat="server" ImageUrl="~/Images/btn.png" AlternateText="登录" OnClick="Unnamed1_Click" ValidationGroup="login" />
                        <a href="GetPassword.aspx">忘记密码？</a></td></tr>
                </table>
            </td>
            <td>
                <asp:Panel ID="Panel1" runat="server">
                    <h3>新会员注册</h3>
                    <table>
                        <tr><td>邮箱：</td><td><asp:TextBox ID="TxtUserId" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="TxtUserId" ErrorMessage="请输入邮箱" ValidationGroup="reg"></asp:RequiredFieldValidator>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="TxtUserId" ErrorMessage="邮箱格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ValidationGroup="reg"></asp:RegularExpressionValidator></td></tr>
                        <tr><td>用户名：</td><td><asp:TextBox ID="TxtUserName" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="TxtUserName" ErrorMessage="请输入用户名" ValidationGroup="reg"></asp:RequiredFieldValidator></td></tr>
                        <tr><td>密码：</td><td><asp:TextBox ID="TxtPassword" runat="server" TextMode="Password"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="TxtPassword" ErrorMessage="请输入密码" ValidationGroup="reg"></asp:RequiredFieldValidator>
                            <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="TxtPassword" ErrorMessage="密码为6-16位" ValidationExpression=".{6,16}" ValidationGroup="reg"></asp:RegularExpressionValidator></td></tr>
                        <tr><td>确认密码：</td><td><asp:TextBox ID="TxtPassword2" runat="server" TextMode="Password"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="TxtPassword2" ErrorMessage="请再次输入密码" ValidationGroup="reg"></asp:RequiredFieldValidator>
                            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TxtPassword2" ControlToCompare="TxtPassword" ErrorMessage="两次密码不一致" ValidationGroup="reg"></asp:CompareValidator></td></tr>
                        <tr><td>验证码：</td><td><asp:TextBox ID="txtVal" runat="server" Width="60"></asp:TextBox>
                            <img src="../ValidateCode.ashx?key=regvc" alt="验证码" />
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtVal" ErrorMessage="请输入验证码" ValidationGroup="reg"></asp:RequiredFieldValidator></td></tr>
                        <tr><td></td><td><asp:ImageButton ID="btnReg" runat="server" ImageUrl="~/Images/btn.png" AlternateText="注册" OnClick="Unnamed2_Click" ValidationGroup="reg" /></td></tr>
                    </table>
                </asp:Panel>
            </td>
        </tr>
    </table>
</asp:Content>
