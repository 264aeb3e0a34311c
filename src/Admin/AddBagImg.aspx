<%@ Page Title="添加商品图片" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="AddBagImg.cs" Inherits="Bag.Web.Admin.AddBagImg" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">添加商品图片</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>图片：</td><td><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
        <tr><td>排序号：</td><td><asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem>1</asp:ListItem>
            <asp:ListItem>2</asp:ListItem>
            <asp:ListItem>3</asp:ListItem>
            <asp:ListItem>4</asp:ListItem>
            <asp:ListItem>5</asp:ListItem>
        </asp:DropDownList>
            <asp:Button ID="Button2" runat="server" Text="修改排序号" OnClick="Button2_Click" /></td></tr>
        <tr><td></td><td><asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
            <asp:Button ID="Button3" runat="server" Text="继续添加类似商品" OnClick="Button3_Click" /></td></tr>
    </table>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataSourceID="ObjectDataSource1">
        <Columns>
            <asp:BoundField HeaderText="排序号" DataField="OID" />
            <asp:TemplateField HeaderText="图片"><ItemTemplate><img src="../<%# Eval("SImg") %>" width="60" height="60" alt="" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Upd" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton2_Click">修改</asp:LinkButton>
                    <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' OnClick="LinkButton1_Click">删除</asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="Bag.BLL.BagImgManager" SelectMethod="GetListBypID">
        <SelectParameters><asp:QueryStringParameter Name="pid" QueryStringField="pID" Type="Int32" /></SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
