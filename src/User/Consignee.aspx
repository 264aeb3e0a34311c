<%@ Page Title="收货地址" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="Consignee.aspx.cs" Inherits="Bag.Web.User.Consignee" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">收货地址</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table border="1" cellspacing="0" cellpadding="4">
        <tr><th>收货人</th><th>地址</th><th>邮编</th><th>手机</th><th>固定电话</th><th>操作</th></tr>
        <asp:Repeater ID="RptConsignee" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("ConName") %></td>
                    <td><%# Eval("ConAddress") %></td>
                    <td><%# Eval("Zip") %></td>
                    <td><%# Eval("MobilePhone") %></td>
                    <td><%# Eval("Phone") %></td>
                    <td><a href="ConsigneeDetails.aspx?id=<%# Eval("ID") %>">修改</a>
                        <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton2_Click">删除</asp:LinkButton></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <p><a href="ConsigneeDetails.aspx">添加新地址</a></p>
</asp:Content>
