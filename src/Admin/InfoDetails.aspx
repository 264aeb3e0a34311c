<%@ Page Title="文章" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="InfoDetails.cs" Inherits="Bag.Web.Admin.InfoDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server"><asp:Literal ID="litTitle" runat="server"></asp:Literal></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>标题：</td><td><asp:TextBox ID="txtTitle" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>内容：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="15" Columns="80"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAddInfo" runat="server" Text="修改" OnClick="btnAddInfo_Click" /></td></tr>
    </table>
</asp:Content>
