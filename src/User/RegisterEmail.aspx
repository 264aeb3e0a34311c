<%@ Page Title="验证邮箱" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="RegisterEmail.aspx.cs" Inherits="Bag.Web.User.RegisterEmail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>注册成功，请验证您的邮箱</h3>
    <p>验证邮件已发送到 <asp:Label ID="LblEmail" runat="server"></asp:Label>，请登录邮箱，点击邮件中的链接激活您的账号。</p>
</asp:Content>
