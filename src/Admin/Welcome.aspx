<%@ Page Title="后台首页" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="Welcome.cs" Inherits="Bag.Web.Admin.Welcome" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">后台首页</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">欢迎使用箱包商城管理后台，请从左边的菜单选择要管理的内容。</asp:Content>
