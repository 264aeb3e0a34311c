<%@ Page Title="订单已提交" Language="C#" MasterPageFile="~/MasterCheckOut.master" AutoEventWireup="true" CodeBehind="PayGet.aspx.cs" Inherits="Bag.Web.PayGet" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>订单已提交</h3>
    <table>
        <tr><td>订单号：</td><td><asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
        <tr><td>订单金额：</td><td>￥<asp:Label ID="Label2" runat="server"></asp:Label></td></tr>
        <tr><td>支付方式：</td><td><asp:Label ID="Label3" runat="server"></asp:Label></td></tr>
    </table>
    <p><a href="Default.aspx">继续购物</a></p>
</asp:Content>
