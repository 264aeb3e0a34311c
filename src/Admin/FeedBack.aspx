<%@ Page Title="留言管理" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="FeedBack.aspx.cs" Inherits="Bag.Web.Admin.FeedBack" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">留言管理</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <asp:GridView ID="gvFeedBack" runat="server" AutoGenerateColumns="False" DataSourceID="ObjectDataSource1" EmptyDataText="暂无留言">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="编号" />
            <asp:TemplateField HeaderText="标题"><ItemTemplate><%# SubStr(15, Eval("FTitle") + "") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="内容"><ItemTemplate><%# SubStr(30, Eval("FContent") + "") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FTime" HeaderText="留言时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
            <asp:HyperLinkField DataNavigateUrlFields="ID" DataNavigateUrlFormatString="FeedBackInfo.aspx?id={0}" Text="查看" />
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Bag.BLL.FeedBackManager" SelectMethod="GetList"></asp:ObjectDataSource>
</asp:Content>
