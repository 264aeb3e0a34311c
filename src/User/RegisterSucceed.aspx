<%@ Page Title="注册成功" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="../RegisterSucceed.aspx.cs" Inherits="Bag.Web.RegisterSucceed" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>恭喜您，注册成功！</h3>
    <p>您的邮箱已通过验证，已自动登录。<a href="../Default.aspx">去购物</a> | <a href="Favorites.aspx">会员中心</a></p>
</asp:Content>
