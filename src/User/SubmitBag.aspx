<%@ Page Title="提交订单" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="SubmitBag.cs" Inherits="Bag.Web.User.SubmitBag" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">提交订单</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <p>您的订单已提交，可在 <a href="orderinfo.aspx">我的订单</a> 中查看。</p>
</asp:Content>
