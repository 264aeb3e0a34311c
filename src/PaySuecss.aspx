<%@ Page Title="支付结果" Language="C#" MasterPageFile="~/MasterCheckOut.master" AutoEventWireup="true" CodeBehind="PaySuecss.aspx.cs" Inherits="Bag.Web.PaySuecss" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>支付结果</h3>
    <p><asp:Image ID="Image1" runat="server" AlternateText="支付结果" /> 支付<asp:Label ID="lbMsg" runat="server"></asp:Label></p>
    <table>
        <tr><td>订单号：</td><td><asp:Label ID="lborderNum" runat="server"></asp:Label></td></tr>
        <tr><td>支付金额：</td><td><asp:Label ID="lbPrice" runat="server"></asp:Label></td></tr>
        <tr><td>交易号：</td><td><asp:Label ID="lbTxt" runat="server"></asp:Label></td></tr>
    </table>
</asp:Content>
