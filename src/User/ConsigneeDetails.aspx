<%@ Page Title="收货地址" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="ConsigneeDetails.aspx.cs" Inherits="Bag.Web.User.ConsigneeDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">收货地址</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
    <table>
        <tr><td>收货人：</td><td><asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请填写收货人"></asp:RequiredFieldValidator></td></tr>
        <tr><td>所在地区：</td><td>
            <asp:DropDownList ID="ddlProvince" runat="server"></asp:DropDownList>
            <ajaxToolkit:CascadingDropDown ID="cddProvince" runat="server" TargetControlID="ddlProvince" Category="Province" PromptText="请选择省份" ServicePath="~/BRARETEC/UI/PCAService.asmx" ServiceMethod="GetProvinceContents"></ajaxToolkit:CascadingDropDown>
            <asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList>
            <ajaxToolkit:CascadingDropDown ID="cddCity" runat="server" TargetControlID="ddlCity" ParentControlID="ddlProvince" Category="City" PromptText="请选择城市" ServicePath="~/BRARETEC/UI/PCAService.asmx" ServiceMethod="GetCityContents"></ajaxToolkit:CascadingDropDown>
            <asp:DropDownList ID="ddlVilliage" runat="server"></asp:DropDownList>
            <ajaxToolkit:CascadingDropDown ID="cddVilliage" runat="server" TargetControlID="ddlVilliage" ParentControlID="ddlCity" Category="Villiage" PromptText="请选择县区" ServicePath="~/BRARETEC/UI/PCAService.asmx" ServiceMethod="GetViliageContents"></ajaxToolkit:CascadingDropDown></td></tr>
        <tr><td>街道地址：</td><td><asp:TextBox ID="TextBox2" runat="server" Width="300"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox2" ErrorMessage="请填写街道地址"></asp:RequiredFieldValidator></td></tr>
        <tr><td>邮编：</td><td><asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox3" ErrorMessage="请填写邮编"></asp:RequiredFieldValidator></td></tr>
        <tr><td>固定电话：</td><td><asp:TextBox ID="TextBox5" runat="server"></asp:TextBox></td></tr>
        <tr><td>手机：</td><td><asp:TextBox ID="TextBox4" runat="server"></asp:TextBox>（固定电话和手机中必填一项）</td></tr>
        <tr><td></td><td><asp:Button runat="server" Text="保存" OnClick="Unnamed1_Click" /> <a href="Consignee.aspx">返回</a></td></tr>
    </table>
</asp:Content>
