<%@ Page Title="修改密码" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="UpdAdminPwd.aspx.cs" Inherits="Bag.Web.Admin.UpdAdminPwd" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">修改密码</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <a href="AdminDetails.aspx">修改管理员密码</a>
</asp:Content>
