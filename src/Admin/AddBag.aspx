<%@ Page Title="添加商品" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="AddBag.aspx.cs" Inherits="Bag.Web.Admin.AddBag" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">商品信息</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <asp:ObjectDataSource ID="ObjectDataSource2" runat="server" TypeName="Bag.BLL.BagTypeManager" SelectMethod="GetList">
        <SelectParameters>
            <asp:Parameter Name="where" Type="String" />
            <asp:Parameter Name="orderBy" Type="String" DefaultValue="orderid" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Bag.BLL.BagColorManager" SelectMethod="GetList"></asp:ObjectDataSource>
    <table>
        <tr><td>类型：</td><td><asp:DropDownList ID="DropDownList3" runat="server" DataSourceID="ObjectDataSource2" DataTextField="TypeName" DataValueField="ID"></asp:DropDownList></td></tr>
        <tr><td>编号：</td><td><asp:TextBox ID="txtNum" runat="server"></asp:TextBox>（不填则自动生成）</td></tr>
        <tr><td>名称：</td><td><asp:TextBox ID="txtName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入名称"></asp:RequiredFieldValidator></td></tr>
        <tr><td>市场价：</td><td><asp:TextBox ID="txtmPrice" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtmPrice" ErrorMessage="请输入市场价"></asp:RequiredFieldValidator></td></tr>
        <tr><td>价格：</td><td><asp:TextBox ID="txtPrice" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPrice" ErrorMessage="请输入价格"></asp:RequiredFieldValidator></td></tr>
        <tr><td>品牌：</td><td><asp:TextBox ID="txtBrand" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtBrand" ErrorMessage="请输入品牌"></asp:RequiredFieldValidator></td></tr>
        <tr><td>系列：</td><td><asp:TextBox ID="txtSeries" runat="server"></asp:TextBox></td></tr>
        <tr><td>款式：</td><td><asp:TextBox ID="txtBagModle" runat="server"></asp:TextBox></td></tr>
        <tr><td>规格：</td><td><asp:TextBox ID="txtSpecs" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtSpecs" ErrorMessage="请输入规格"></asp:RequiredFieldValidator></td></tr>
        <tr><td>面料：</td><td><asp:TextBox ID="txtFabrics" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txtFabrics" ErrorMessage="请输入面料"></asp:RequiredFieldValidator></td></tr>
        <tr><td>颜色：</td><td><asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="ObjectDataSource1" DataTextField="ColorName" DataValueField="ID"></asp:DropDownList></td></tr>
        <tr><td>性别：</td><td><asp:DropDownList ID="DropDownList2" runat="server">
            <asp:ListItem>男</asp:ListItem>
            <asp:ListItem>女</asp:ListItem>
            <asp:ListItem>中性</asp:ListItem>
        </asp:DropDownList></td></tr>
        <tr><td>内衬：</td><td><asp:TextBox ID="txtLiner" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txtLiner" ErrorMessage="请输入内衬"></asp:RequiredFieldValidator></td></tr>
        <tr><td>重量(kg)：</td><td><asp:TextBox ID="txtBagWeight" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ControlToValidate="txtBagWeight" ErrorMessage="请输入重量"></asp:RequiredFieldValidator></td></tr>
        <tr><td>商品展示：</td><td><asp:TextBox ID="txtBagShow" runat="server" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox></td></tr>
        <tr><td>商品说明：</td><td><asp:TextBox ID="txtBagSay" runat="server" TextMode="MultiLine" Rows="4" Columns="50"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
            <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" /></td></tr>
    </table>
</asp:Content>
