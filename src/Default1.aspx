<%@ Page Title="全部商品" Language="C#" MasterPageFile="~/MasterContent.master" AutoEventWireup="true" CodeBehind="Default1.cs" Inherits="Bag.Web.Default1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <h3>全部商品</h3>
    <table>
        <tr>
            <asp:Repeater ID="rp1" runat="server">
                <ItemTemplate>
                    <td align="center">
                        <a href="ProductFrame.aspx?id=<%# Eval("ID") %>"><img src="<%# bim.GetListBypID((int)Eval("ID")).Select(i => i.SImg).FirstOrDefault() %>" width="120" height="120" alt="<%# Eval("BagName") %>" /></a><br />
                        <a href="ProductFrame.aspx?id=<%# Eval("ID") %>"><%# Eval("BagName") %></a><br />
                        市场价：<s>￥<%# Eval("MPrice", "{0:#0.00}") %></s> 商城价：￥<%# Eval("Price", "{0:#0.00}") %><br />
                        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="购买" CommandArgument='<%# Eval("ID") %>' OnClick="ImageButton1_Click" />
                        <asp:ImageButton ID="IBsc" runat="server" ImageUrl="~/Images/btn.png" AlternateText="收藏" CommandArgument='<%# Eval("ID") %>' OnClick="IBsc_Click" />
                    </td>
                </ItemTemplate>
            </asp:Repeater>
        </tr>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="4" OnPageChanged="AspNetPager1_PageChanged"></webdiyer:AspNetPager>
    <h3>热销推荐</h3>
    <asp:Repeater ID="rp2" runat="server">
        <ItemTemplate>
            <a href="ProductFrame.aspx?id=<%# Eval("ID") %>"><%# Eval("BagName") %></a> ￥<%# Eval("Price", "{0:#0.00}") %><br />
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
