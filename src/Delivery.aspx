<%@ Page Title="配送方式" Language="C#" MasterPageFile="~/MasterCheckOut.master" AutoEventWireup="true" CodeBehind="Delivery.aspx.cs" Inherits="Bag.Web.Delivery" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>收货地址</h3>
    <table>
        <tr><td>收货人：</td><td><asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
        <tr><td>所在地区：</td><td><asp:Label ID="Label2" runat="server"></asp:Label></td></tr>
        <tr><td>街道地址：</td><td><asp:Label ID="Label3" runat="server"></asp:Label></td></tr>
        <tr><td>邮编：</td><td><asp:Label ID="Label4" runat="server"></asp:Label></td></tr>
        <tr><td>手机：</td><td><asp:Label ID="Label5" runat="server"></asp:Label></td></tr>
        <tr><td>固定电话：</td><td><asp:Label ID="Label6" runat="server"></asp:Label></td></tr>
    </table>
    <h3>配送方式</h3>
    <p><asp:RadioButton ID="RadioButton1" runat="server" GroupName="ship" Text="城市快递" Checked="true" /><br />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="ship" Text="货到付款" /></p>
    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="下一步" OnClick="ImageButton1_Click" />
</asp:Content>
