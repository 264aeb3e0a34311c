<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductDetail.aspx.cs" Inherits="Bag.Web.ProductDetail" %>
<%@ Import Namespace="Bag.BLL" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>商品详细</title></head>
<body>
    <form id="form1" runat="server">
    <asp:FormView ID="FormView1" runat="server">
        <ItemTemplate>
            <h2><%# Eval("BagName") %></h2>
            <table border="1">
                <tr><td>货号</td><td><%# Eval("BagNum") %></td><td>品牌</td><td><%# Eval("Brand") %></td></tr>
                <tr><td>市场价</td><td>￥<%# Eval("MPrice", "{0:#0.00}") %></td><td>商城价</td><td>￥<%# Eval("Price", "{0:#0.00}") %></td></tr>
                <tr><td>颜色</td><td><%# new BagColorManager().GetColorName((int)Eval("CID")) %></td><td>类别</td><td><%# new BagTypeManager().GetTypeName((int)Eval("TID")) %></td></tr>
                <tr><td>面料</td><td><%# Eval("Fabrics") %></td><td>系列</td><td><%# Eval("Series") %></td></tr>
                <tr><td>款式</td><td><%# Eval("BagModle") %></td><td>规格</td><td><%# Eval("Specs") %></td></tr>
                <tr><td>内衬</td><td><%# Eval("Liner") %></td><td>重量</td><td><%# Eval("BagWeight") %>kg</td></tr>
                <tr><td>适用</td><td><%# Eval("Sex") %></td><td>上架时间</td><td><%# Eval("PTime", "{0:yyyy-MM-dd}") %></td></tr>
                <tr><td>商品展示</td><td colspan="3"><%# Eval("BagShow") %></td></tr>
                <tr><td>商品说明</td><td colspan="3"><%# Eval("BagSay") %></td></tr>
            </table>
            <asp:Repeater ID="RptImg" runat="server" DataSource='<%# new BagImgManager().GetListBypID((int)Eval("ID")) %>'>
                <ItemTemplate><img src="<%# Eval("BImg") %>" width="300" alt="商品图片" /></ItemTemplate>
            </asp:Repeater>
            <p>
                <asp:LinkButton ID="LinkButtonFav" runat="server" OnClick="LinkButtonFav_Click">收藏</asp:LinkButton>
                <asp:LinkButton ID="LinkButtonRe" runat="server" OnClick="LinkButtonRe_Click">返回</asp:LinkButton>
            </p>
        </ItemTemplate>
    </asp:FormView>
    </form>
</body>
</html>
