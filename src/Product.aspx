<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product.aspx.cs" Inherits="Bag.Web.Product" %>
<%@ Import Namespace="Bag.BLL" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>商品</title></head>
<body>
    <form id="form1" runat="server">
    <asp:FormView ID="FormView1" runat="server">
        <ItemTemplate>
            <table>
                <tr valign="top">
                    <td>
                        <asp:Repeater ID="RptImg" runat="server" DataSource='<%# new BagImgManager().GetListBypID((int)Eval("ID")) %>'>
                            <ItemTemplate><img src="<%# Eval("BImg") %>" width="300" alt="商品图片" /><br /></ItemTemplate>
                        </asp:Repeater>
                    </td>
                    <td>
                        <h2><%# Eval("BagName") %></h2>
                        <p>货号：<%# Eval("BagNum") %></p>
                        <p>市场价：<s>￥<%# Eval("MPrice", "{0:#0.00}") %></s> 商城价：￥<%# Eval("Price", "{0:#0.00}") %></p>
                        <p>品牌：<%# Eval("Brand") %> 颜色：<%# new BagColorManager().GetColorName((int)Eval("CID")) %></p>
                        <p>面料：<%# Eval("Fabrics") %> 规格：<%# Eval("Specs") %> 重量：<%# Eval("BagWeight") %>kg</p>
                        <p>
                            <asp:LinkButton ID="LinkButtonBuy" runat="server" OnClick="LinkButtonBuy_Click">购买</asp:LinkButton>
                            <asp:LinkButton ID="LinkButtonFav" runat="server" OnClick="LinkButtonFav_Click">收藏</asp:LinkButton>
                            <asp:LinkButton ID="LinkButtonDetail" runat="server" OnClick="LinkButtonDetail_Click">查看详细</asp:LinkButton>
                        </p>
                    </td>
                </tr>
            </table>
        </ItemTemplate>
    </asp:FormView>
    </form>
</body>
</html>
