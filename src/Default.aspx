<%@ Page Title="箱包商城" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Bag.Web.Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphNav" runat="server">
    商品分类：
    <asp:Repeater ID="RptNav" runat="server">
        <ItemTemplate><a href="#type<%# Eval("ID") %>"><%# Eval("TypeName") %></a></ItemTemplate>
        <SeparatorTemplate> | </SeparatorTemplate>
    </asp:Repeater>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CphContent" runat="server">
    <asp:Repeater ID="RptContent" runat="server">
        <ItemTemplate>
            <h3 id="type<%# Eval("ID") %>"><%# Eval("TypeName") %></h3>
            <table>
                <tr>
                    <asp:Repeater ID="RptBags" runat="server" DataSource='<%# bm.GetListByTypeID((int)Eval("ID")) %>'>
                        <ItemTemplate>
                            <td align="center">
                                <a href="ProductFrame.aspx?id=<%# Eval("ID") %>"><img src="<%# bim.GetListBypID((int)Eval("ID")).Select(i => i.SImg).FirstOrDefault() %>" width="120" height="120" alt="<%# Eval("BagName") %>" /></a><br />
                                <a href="ProductFrame.aspx?id=<%# Eval("ID") %>"><%# Eval("BagName") %></a><br />
                                ￥<%# Eval("Price", "{0:#0.00}") %>
                            </td>
                        </ItemTemplate>
                    </asp:Repeater>
                </tr>
            </table>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
