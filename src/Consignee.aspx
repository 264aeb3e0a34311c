<%@ Page Title="收货地址" Language="C#" MasterPageFile="~/MasterCheckOut.master" AutoEventWireup="true" CodeBehind="Consignee.aspx.cs" Inherits="Bag.Web.Consignee" %>
<asp:Content ID="Content1" ContentPlaceHolderID="CphContent" runat="server">
    <div id="xzadd" runat="server">
        <h3>选择收货地址</h3>
        <asp:Repeater ID="Repeater1" runat="server">
            <HeaderTemplate><table border="1" cellspacing="0" cellpadding="4"><tr><th>收货人</th><th>地址</th><th>邮编</th><th>手机</th><th>固定电话</th><th>操作</th></tr></HeaderTemplate>
            <ItemTemplate>
                <tr>
                    <td><%# Eval("conName") %></td>
                    <td><%# Eval("conAddress") %></td>
                    <td><%# Eval("zip") %></td>
                    <td><%# Eval("mobilePhone") %></td>
                    <td><%# Eval("phone") %></td>
                    <td><asp:LinkButton ID="LinkButton2" runat="server" CommandName="xz" CommandArgument='<%# Eval("id") %>' OnClick="LinkButton2_Click" CausesValidation="false">选择</asp:LinkButton>
                        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="sel" CommandArgument='<%# Eval("id") %>' OnClick="LinkButton1_Click" CausesValidation="false">编辑</asp:LinkButton></td>
                </tr>
            </ItemTemplate>
            <FooterTemplate></table>
                <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButton3_Click" CausesValidation="false">添加新地址</asp:LinkButton>
            </FooterTemplate>
        </asp:Repeater>
    </div>
    <div id="tjadd" runat="server">
        <h3>填写收货地址</h3>
        <table>
            <tr><td>收货人：</td><td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写收货人"></asp:RequiredFieldValidator></td></tr>
            <tr><td>所在地区：</td><td>
                <asp:DropDownList ID="ddlProvince" runat="server"></asp:DropDownList>
                <ajaxToolkit:CascadingDropDown ID="cddProvince" runat="server" TargetControlID="ddlProvince" Category="Province" PromptText="请选择省份" ServicePath="~/BRARETEC/UI/PCAService.asmx" ServiceMethod="GetProvinceContents" />
                <asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList>
                <ajaxToolkit:CascadingDropDown ID="cddCity" runat="server" TargetControlID="ddlCity" ParentControlID="ddlProvince" Category="City" PromptText="请选择城市" ServicePath="~/BRARETEC/UI/PCAService.asmx" ServiceMethod="GetCityContents" />
                <asp:DropDownList ID="ddlVilliage" runat="server"></asp:DropDownList>
                <ajaxToolkit:CascadingDropDown ID="cddVilliage" runat="server" TargetControlID="ddlVilliage" ParentControlID="ddlCity" Category="Villiage" PromptText="请选择区县" ServicePath="~/BRARETEC/UI/PCAService.asmx" ServiceMethod="GetViliageContents" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlVilliage" ErrorMessage="请选择所在地区"></asp:RequiredFieldValidator></td></tr>
            <tr><td>街道地址：</td><td><asp:TextBox ID="TextBox2" runat="server" Width="300"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写街道地址"></asp:RequiredFieldValidator></td></tr>
            <tr><td>邮编：</td><td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox3" ErrorMessage="请填写邮编"></asp:RequiredFieldValidator></td></tr>
            <tr><td>手机：</td><td><asp:TextBox ID="TextBox4" runat="server"></asp:TextBox></td></tr>
            <tr><td>固定电话：</td><td><asp:TextBox ID="TextBox5" runat="server"></asp:TextBox> 固定电话和手机中必填一项</td></tr>
            <tr><td></td><td><asp:CheckBox ID="CheckBox1" runat="server" Text="设为常用地址" /></td></tr>
            <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="保存收货地址" OnClick="ImageButton1_Click" /></td></tr>
        </table>
    </div>
</asp:Content>
