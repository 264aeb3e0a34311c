<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductFrame.aspx.cs" Inherits="Bag.Web.ProductFrame" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>商品</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="Default.aspx">首页</a> | <a href="Cart.aspx">购物车</a></p>
        <iframe src="Product.aspx?id=<%= HttpUtility.UrlEncode(Request["id"]) %>" width="960" height="700" frameborder="0"></iframe>
    </form>
</body>
</html>
