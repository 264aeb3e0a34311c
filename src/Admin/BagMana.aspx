<%@ Page Title="商品管理" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="BagMana.cs" Inherits="Bag.Web.Admin.BagMana" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">商品管理</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    类型：<asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="ObjectDataSource2" DataTextField="TypeName" DataValueField="ID"
        AutoPostBack="true" OnDataBound="DropDownList1_DataBound" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList>
    性别：<asp:DropDownList ID="DropDownList2" runat="server">
        <asp:ListItem Value="%">全部</asp:ListItem>
        <asp:ListItem>男</asp:ListItem>
        <asp:ListItem>女</asp:ListItem>
        <asp:ListItem>中性</asp:ListItem>
    </asp:DropDownList>
    名称：<asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
    <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
    <a href="AddBag.aspx">添加商品</a>
    <asp:ObjectDataSource ID="ObjectDataSource2" runat="server" TypeName="Bag.BLL.BagTypeManager" SelectMethod="GetList">
        <SelectParameters>
            <asp:Parameter Name="where" Type="String" />
            <asp:Parameter Name="orderBy" Type="String" DefaultValue="orderid" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" Width="100%"
        OnRowDataBound="GridView1_RowDataBound" OnPageIndexChanging="GridView1_PageIndexChanging">
        <Columns>
            <asp:BoundField HeaderText="序号" />
            <asp:BoundField HeaderText="编号" DataField="BagNum" />
            <asp:BoundField HeaderText="名称" DataField="BagName" />
            <asp:TemplateField HeaderText="类型"><ItemTemplate><%# GetTypeName((int)Eval("TID")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="颜色"><ItemTemplate><%# GetColorName((int)Eval("CID")) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="性别" DataField="Sex" />
            <asp:BoundField HeaderText="价格" DataField="Price" DataFormatString="{0:#0.00}" />
            <asp:TemplateField HeaderText="热销">
                <ItemTemplate><asp:LinkButton ID="LinkButton6" runat="server" CommandName="RX" CommandArgument='<%# Eval("ID") %>' Text='<%# Eval("Usage") %>' OnClick="LinkButton6_Click"></asp:LinkButton></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButton4" runat="server" CommandName="Add" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton4_Click">添加相似</asp:LinkButton>
                    <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Upd" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton1_Click">修改</asp:LinkButton>
                    <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton2_Click">删除</asp:LinkButton>
                    <asp:LinkButton ID="LinkButton3" runat="server" CommandName="Detail" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton3_Click">详细</asp:LinkButton>
                    <asp:LinkButton ID="LinkButton5" runat="server" CommandName="UpdImg" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton5_Click">图片</asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="5" OnPageChanged="AspNetPager1_PageChanged"></webdiyer:AspNetPager>
</asp:Content>
