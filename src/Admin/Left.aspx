<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="admin_Left.aspx.cs" Inherits="Bag.Web.Admin.Left" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>菜单</title></head>
<body>
    <form id="form1" runat="server">
        <b>商品管理</b><br />
        <a href="BagMana.aspx" target="main">商品列表</a><br />
        <a href="AddBag.aspx" target="main">添加商品</a><br />
        <b>订单管理</b><br />
        <a href="SelOrder.aspx" target="main">订单查询</a><br />
        <a href="FeedBack.aspx" target="main">留言管理</a><br />
        <b>EmcLove</b><br />
        <a href="EmcLoveMa.aspx" target="main">EmcLove 列表</a><br />
        <a href="AddEmcLove.aspx" target="main">添加 EmcLove</a><br />
        <b>系统管理</b><br />
        <a href="Welcome.aspx" target="main">后台首页</a><br />
        <a href="AdminDetails.aspx" target="main">管理员信息</a><br />
        <a href="UpdAdminPwd.aspx" target="main">修改密码</a><br />
        <b>帮助中心</b><br />
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate><a href="InfoDetails.aspx?id=<%# Eval("ID") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
        </asp:Repeater>
        <b>会员中心</b><br />
        <asp:Repeater ID="Repeater2" runat="server">
            <ItemTemplate><a href="InfoDetails.aspx?id=<%# Eval("ID") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
        </asp:Repeater>
        <b>购物指南</b><br />
        <asp:Repeater ID="Repzn" runat="server">
            <ItemTemplate><a href="InfoDetails.aspx?id=<%# Eval("ID") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
        </asp:Repeater>
        <b>付款方式</b><br />
        <asp:Repeater ID="Repfk" runat="server">
            <ItemTemplate><a href="InfoDetails.aspx?id=<%# Eval("ID") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
        </asp:Repeater>
        <b>退换货</b><br />
        <asp:Repeater ID="Repth" runat="server">
            <ItemTemplate><a href="InfoDetails.aspx?id=<%# Eval("ID") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
        </asp:Repeater>
        <b>配送方式</b><br />
        <asp:Repeater ID="Repps" runat="server">
            <ItemTemplate><a href="InfoDetails.aspx?id=<%# Eval("ID") %>" target="main"><%# Eval("Title") %></a><br /></ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
