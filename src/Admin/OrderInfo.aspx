<%@ Page Title="订单详情" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="OrderInfo.aspx.cs" Inherits="Bag.Web.Admin.OrderInfo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">订单详情</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate>
            <table>
                <tr><td>订单号：</td><td><%# Eval("orderNum") %></td><td>下单时间：</td><td><%# Eval("orderTime", "{0:yyyy-MM-dd HH:mm:ss}") %></td></tr>
                <tr><td>会员名：</td><td><%# Eval("userName") %></td><td>配送方式：</td><td><%# Eval("shipName") %></td></tr>
                <tr><td>支付方式：</td><td><%# Eval("payment") %></td><td>订单状态：</td><td><%# Eval("payStatus") %> <%# Eval("delStatus") %></td></tr>
                <tr><td>收货人：</td><td><%# Eval("conName") %></td><td>收货地址：</td><td><%# Eval("conAddress") %></td></tr>
                <tr><td>邮编：</td><td><%# Eval("zip") %></td><td>电话：</td><td><%# Eval("phone") %> <%# Eval("mobilePhone") %></td></tr>
                <tr><td>备注：</td><td colspan="3"><%# Eval("remarks") %></td></tr>
            </table>
        </ItemTemplate>
    </asp:Repeater>
    <table border="1" cellspacing="0">
        <tr><th>货号</th><th>商品名称</th><th>单价</th><th>数量</th><th>重量(kg)</th></tr>
        <asp:Repeater ID="Repeater2" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("bagNum") %></td><td><%# Eval("bagName") %></td><td><%# Eval("price", "{0:#0.00}") %></td><td><%# Eval("bagsum") %></td><td><%# Eval("bagWeight") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p>总重量：<asp:Label ID="Label1" runat="server"></asp:Label> kg　商品金额：￥<asp:Label ID="Label2" runat="server"></asp:Label>
        　运费：￥<asp:Label ID="Label3" runat="server"></asp:Label>　订单总额：￥<asp:Label ID="Label4" runat="server"></asp:Label></p>
    <a href="SelOrder.aspx">返回订单列表</a>
</asp:Content>
