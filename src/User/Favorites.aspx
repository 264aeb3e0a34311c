<%@ Page Title="我的收藏" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="Favorites.aspx.cs" Inherits="Bag.Web.User.Favorites" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">我的收藏</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>图片</th><th>商品名称</th><th>价格</th><th>收藏时间</th><th>操作</th></tr>
        <asp:Repeater ID="DataList1" runat="server">
            <ItemTemplate>
                <tr>
                    <td><a href="../ProductFrame.aspx?id=<%# Eval("PID") %>"><img src="../<%# GetImg((int)Eval("PID")) %>" width="80" height="80" alt="" /></a></td>
                    <td><a href="../ProductFrame.aspx?id=<%# Eval("PID") %>"><%# GetModle((int)Eval("PID")).BagName %></a></td>
                    <td>￥<%# GetModle((int)Eval("PID")).Price.Value.ToString("#0.00") %></td>
                    <td><%# Eval("ATime") %></td>
                    <td><asp:ImageButton ID="gmImg" runat="server" ImageUrl="~/Images/btn.png" AlternateText="购买" CommandName="Buy" CommandArgument='<%# Eval("PID") %>' OnClick="gmImg_Click" />
                        <asp:LinkButton ID="lbDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' OnClick="lbDel_Click">删除</asp:LinkButton></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="5" OnPageChanged="AspNetPager1_PageChanged"></webdiyer:AspNetPager>
</asp:Content>
