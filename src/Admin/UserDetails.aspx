<%@ Page Title="会员资料" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="UserDetails.aspx.cs" Inherits="Bag.Web.Admin.UserDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">会员资料</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>邮箱：</td><td><asp:TextBox ID="TxtEmail" runat="server"></asp:TextBox></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="TxtPassword" runat="server"></asp:TextBox></td></tr>
        <tr><td>真实姓名：</td><td><asp:TextBox ID="TxtTrueName" runat="server"></asp:TextBox></td></tr>
        <tr><td>性别：</td><td><asp:RadioButton ID="RdoMale" runat="server" GroupName="sex" Text="男" />
            <asp:RadioButton ID="RdoFemale" runat="server" GroupName="sex" Text="女" /></td></tr>
        <tr><td>QQ：</td><td><asp:TextBox ID="TxtQQ" runat="server"></asp:TextBox></td></tr>
        <tr><td>手机：</td><td><asp:TextBox ID="TxtMobile" runat="server"></asp:TextBox></td></tr>
        <tr><td>固定电话：</td><td><asp:TextBox ID="TxtPhone" runat="server"></asp:TextBox></td></tr>
        <tr><td>地址：</td><td><asp:TextBox ID="TxtAddress" runat="server" Width="300"></asp:TextBox></td></tr>
        <tr><td>邮编：</td><td><asp:TextBox ID="TxtZip" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="Unnamed1_Click" /></td></tr>
    </table>
</asp:Content>
