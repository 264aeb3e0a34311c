<%@ Page Title="我的订单" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="orderinfo.aspx.cs" Inherits="Bag.Web.User.OrderInfo" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">我的订单</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>订单号</th><th>下单时间</th><th>商品数</th><th>金额</th><th>配送方式</th><th>支付状态</th><th>发货状态</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><a href="order.aspx?id=<%# Eval("id") %>"><%# Eval("orderNum") %></a></td>
                    <td><%# Eval("orderTime") %></td>
                    <td><%# Eval("sumNum") %></td>
                    <td>￥<%# Eval("sumPrice", "{0:#0.00}") %></td>
                    <td><%# Eval("shipName") %></td>
                    <td><%# Eval("payStatus") %></td>
                    <td><%# Eval("delStatus") %></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
