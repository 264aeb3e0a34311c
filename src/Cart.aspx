<%@ Page Title="购物车" Language="C#" MasterPageFile="~/MasterCheckOut.master" AutoEventWireup="true" CodeBehind="Cart.aspx.cs" Inherits="Bag.Web.Cart" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <h3>我的购物车</h3>
    <table width="100%" border="1">
        <tr><th>图片</th><th>商品名称</th><th>颜色</th><th>单价</th><th>数量</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><img src="<%# Eval("SImg") %>" width="60" height="60" alt="<%# Eval("BagName") %>" /></td>
                    <td><a href="ProductFrame.aspx?id=<%# Eval("Id") %>"><%# Eval("BagName") %></a></td>
                    <td><%# Eval("CName") %></td>
                    <td>￥<%# Eval("Price", "{0:#0.00}") %></td>
                    <td><asp:TextBox ID="TextBox1" runat="server" Width="40" Text='<%# Eval("Num") %>' ValidationGroup='<%# Eval("Id") %>' AutoPostBack="true" OnTextChanged="TextBox1_TextChanged"></asp:TextBox></td>
                    <td><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' OnClick="LinkButton1_Click">删除</asp:LinkButton></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p align="right">商品总计：<span id="prices" runat="server"></span></p>
    <p align="right">
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="继续购物" OnClick="ImageButton1_Click" />
        <asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="~/Images/btn.png" AlternateText="去结算" OnClick="ImageButton2_Click" />
    </p>
</asp:Content>
