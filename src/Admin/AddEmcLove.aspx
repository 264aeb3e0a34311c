<%@ Page Title="EmcLove" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="AddEmcLove.aspx.cs" Inherits="Bag.Web.Admin.AddEmcLove" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">EmcLove</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>标题：</td><td><asp:TextBox ID="txtTitle" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td>内容：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="8" Columns="60"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <a href="EmcLoveMa.aspx">返回</a></td></tr>
    </table>
</asp:Content>
