<%@ Page Title="留言详细" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="FeedBackInfo.aspx.cs" Inherits="Bag.Web.Admin.FeedBackInfo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">留言详细</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>标题：</td><td><asp:TextBox ID="txtTitle" runat="server" Width="400" ReadOnly="True"></asp:TextBox></td></tr>
        <tr><td>内容：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="8" Width="400" ReadOnly="True"></asp:TextBox></td></tr>
        <tr><td></td><td><a href="FeedBack.aspx">返回留言列表</a></td></tr>
    </table>
</asp:Content>
