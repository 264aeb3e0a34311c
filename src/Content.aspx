<%@ Page Title="帮助中心" Language="C#" MasterPageFile="~/MasterContent.master" AutoEventWireup="true" CodeBehind="Content.aspx.cs" Inherits="Bag.Web.Content" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <table width="100%">
        <tr valign="top">
            <td width="160">
                <h3>帮助中心</h3>
                <asp:Repeater ID="RptLeftMenu" runat="server">
                    <ItemTemplate><a href="Content.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a><br /></ItemTemplate>
                </asp:Repeater>
            </td>
            <td><asp:Literal ID="LitContent" runat="server"></asp:Literal></td>
        </tr>
    </table>
</asp:Content>
