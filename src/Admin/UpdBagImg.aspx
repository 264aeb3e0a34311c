<%@ Page Title="修改商品图片" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="upd_BagImg.aspx.cs" Inherits="Bag.Web.Admin.UpdBagImg" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">修改商品图片</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataSourceID="ObjectDataSource1">
        <Columns>
            <asp:TemplateField HeaderText="图片"><ItemTemplate><img src="../<%# Eval("SImg") %>" width="60" height="60" alt="" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="排序号" DataField="OID" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate><asp:LinkButton ID="LinkButton2" runat="server" CommandName="Get" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton2_Click">修改</asp:LinkButton></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Bag.BLL.BagImgManager" SelectMethod="GetListBypID">
        <SelectParameters><asp:QueryStringParameter Name="pid" QueryStringField="pID" Type="Int32" /></SelectParameters>
    </asp:ObjectDataSource>
    <div id="con" runat="server">
        排序号：<asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem>1</asp:ListItem>
            <asp:ListItem>2</asp:ListItem>
            <asp:ListItem>3</asp:ListItem>
            <asp:ListItem>4</asp:ListItem>
            <asp:ListItem>5</asp:ListItem>
        </asp:DropDownList>
        新图片：<asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="更换图片" OnClick="Button1_Click" />
    </div>
    <asp:Label ID="Label1" runat="server"></asp:Label><br />
    <asp:Button ID="Button3" runat="server" Text="添加图片" OnClick="Button3_Click" />
    <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
</asp:Content>
