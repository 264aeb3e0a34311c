<%@ Page Title="EmcLove 管理" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="EmcLoveMa.aspx.cs" Inherits="Bag.Web.Admin.EmcLoveMa" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">EmcLove 管理</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    全部 Lover 设为：<asp:TextBox ID="TextBox1" runat="server" Width="80"></asp:TextBox>（不填为 1000）
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBox1" ValidationExpression="\d+" ErrorMessage="请输入数字"></asp:RegularExpressionValidator>
    <asp:Button ID="Button1" runat="server" Text="设置" OnClick="Button1_Click" />
    <a href="AddEmcLove.aspx">添加</a>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataSourceID="ObjectDataSource1" Width="100%">
        <Columns>
            <asp:BoundField HeaderText="编号" DataField="ID" />
            <asp:BoundField HeaderText="标题" DataField="Title" />
            <asp:BoundField HeaderText="内容" DataField="Content" />
            <asp:BoundField HeaderText="Lover" DataField="Lover" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Upd" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton2_Click">修改</asp:LinkButton>
                    <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton1_Click">删除</asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Bag.BLL.EmcLoveManager" SelectMethod="GetList"></asp:ObjectDataSource>
</asp:Content>
