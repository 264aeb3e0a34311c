<%@ Page Title="订单详情" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="order.aspx.cs" Inherits="Bag.Web.User.Order" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">订单详情</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate>
            <table>
                <tr><td>订单号：</td><td><%# Eval("orderNum") %></td><td>下单时间：</td><td><%# Eval("orderTime") %></td></tr>
                <tr><td>配送方式：</td><td><%# Eval("shipName") %></td><td>支付方式：</td><td><%# Eval("payment") %></td></tr>
                <tr><td>支付状态：</td><td><%# Eval("payStatus") %></td><td>发货状态：</td><td><%# Eval("delStatus") %></td></tr>
                <tr><td>收货人：</td><td><%# Eval("conName") %></td><td>邮编：</td><td><%# Eval("zip") %></td></tr>
                <tr><td>收货地址：</td><td colspan="3"><%# Eval("conAddress") %></td></tr>
                <tr><td>手机：</td><td><%# Eval("mobilePhone") %></td><td>固定电话：</td><td><%# Eval("phone") %></td></tr>
            </table>
        </ItemTemplate>
    </asp:Repeater>
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>商品编号</th><th>商品名称</th><th>单价</th><th>数量</th><th>重量(kg)</th></tr>
        <asp:Repeater ID="Repeater2" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("bagNum") %></td><td><%# Eval("bagName") %></td><td>￥<%# Eval("price", "{0:#0.00}") %></td><td><%# Eval("bagsum") %></td><td><%# Eval("bagWeight") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>总重量：<asp:Label ID="Label1" runat="server"></asp:Label> kg
        商品金额：￥<asp:Label ID="Label2" runat="server"></asp:Label>
        运费：￥<asp:Label ID="Label3" runat="server"></asp:Label>
        应付金额：￥<asp:Label ID="Label4" runat="server"></asp:Label></p>
    <p><a href="orderinfo.aspx">返回我的订单</a></p>
</asp:Content>
