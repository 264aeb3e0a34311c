<%@ Page Title="修改密码" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="AdminDetails.cs" Inherits="Bag.Web.Admin.AdminDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">修改密码</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>用户名：</td><td><asp:TextBox ID="TxtLoginId" runat="server" ReadOnly="True"></asp:TextBox></td></tr>
        <tr><td>原始密码：</td><td><asp:TextBox ID="TxtOldPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TxtOldPassword" ErrorMessage="请输入原始密码"></asp:RequiredFieldValidator></td></tr>
        <tr><td>新密码：</td><td><asp:TextBox ID="TxtPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TxtPassword" ErrorMessage="请输入新密码"></asp:RequiredFieldValidator></td></tr>
        <tr><td>确认新密码：</td><td><asp:TextBox ID="TxtPassword2" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TxtPassword2" ErrorMessage="请再次输入新密码"></asp:RequiredFieldValidator>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TxtPassword2" ControlToCompare="TxtPassword" ErrorMessage="两次输入的密码不一致"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="修改" OnClick="Unnamed1_Click" /></td></tr>
    </table>
</asp:Content>
