<%@ Page Title="商品详细" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="bagDetail.aspx.cs" Inherits="Bag.Web.Admin.BagDetail" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">商品详细</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <asp:DetailsView ID="DetailsView1" runat="server" AutoGenerateRows="false">
        <Fields>
            <asp:BoundField HeaderText="编号" DataField="BagNum" />
            <asp:BoundField HeaderText="名称" DataField="BagName" />
            <asp:TemplateField HeaderText="类型"><ItemTemplate><%# new Bag.BLL.BagTypeManager().GetTypeName((int)Eval("TID")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="颜色"><ItemTemplate><%# new Bag.BLL.BagColorManager().GetColorName((int)Eval("CID")) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="性别" DataField="Sex" />
            <asp:BoundField HeaderText="市场价" DataField="MPrice" DataFormatString="{0:#0.00}" />
            <asp:BoundField HeaderText="价格" DataField="Price" DataFormatString="{0:#0.00}" />
            <asp:BoundField HeaderText="品牌" DataField="Brand" />
            <asp:BoundField HeaderText="系列" DataField="Series" />
            <asp:BoundField HeaderText="款式" DataField="BagModle" />
            <asp:BoundField HeaderText="规格" DataField="Specs" />
            <asp:BoundField HeaderText="面料" DataField="Fabrics" />
            <asp:BoundField HeaderText="内衬" DataField="Liner" />
            <asp:BoundField HeaderText="重量(kg)" DataField="BagWeight" />
            <asp:BoundField HeaderText="商品展示" DataField="BagShow" />
            <asp:BoundField HeaderText="商品说明" DataField="BagSay" />
            <asp:BoundField HeaderText="热销" DataField="Usage" />
            <asp:BoundField HeaderText="上架时间" DataField="PTime" />
        </Fields>
    </asp:DetailsView>
    <a href="BagMana.aspx">返回商品列表</a>
</asp:Content>
