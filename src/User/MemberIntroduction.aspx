<%@ Page Title="会员须知" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="MemberIntroduction.aspx.cs" Inherits="Bag.Web.User.MemberIntroduction" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server"><asp:Literal ID="LitTitle" runat="server"></asp:Literal></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <p><asp:Literal ID="Literal1" runat="server"></asp:Literal></p>
</asp:Content>
