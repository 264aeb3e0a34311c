<%@ Page Title="支付方式" Language="C#" MasterPageFile="~/MasterCheckOut.master" AutoEventWireup="true" CodeBehind="Payment.aspx.cs" Inherits="Bag.Web.Payment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>收货地址</h3>
    <table>
        <tr><td>收货人：</td><td><asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
        <tr><td>所在地区：</td><td><asp:Label ID="Label2" runat="server"></asp:Label></td></tr>
        <tr><td>街道地址：</td><td><asp:Label ID="Label3" runat="server"></asp:Label></td></tr>
        <tr><td>邮编：</td><td><asp:Label ID="Label4" runat="server"></asp:Label></td></tr>
        <tr><td>手机：</td><td><asp:Label ID="Label5" runat="server"></asp:Label></td></tr>
        <tr><td>固定电话：</td><td><asp:Label ID="Label6" runat="server"></asp:Label></td></tr>
        <tr><td>配送方式：</td><td><asp:Label ID="Label7" runat="server"></asp:Label></td></tr>
    </table>
    <h3>支付方式</h3>
    <p><input type="radio" name="payment_id" value="转账支付" checked="checked" />转账支付</p>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="提交订单" OnClick="ImageButton1_Click" />
</asp:Content>
