<%@ Page Title="我要留言" Language="C#" MasterPageFile="~/MasterUser.master" AutoEventWireup="true" CodeBehind="FeedBack.aspx.cs" Inherits="Bag.Web.User.FeedBack" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">我要留言</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>标题：</td><td><asp:TextBox ID="txtTitle" runat="server" Width="300"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTitle" ErrorMessage="请填写标题"></asp:RequiredFieldValidator></td></tr>
        <tr><td>内容：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="50"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtContent" ErrorMessage="请填写内容"></asp:RequiredFieldValidator></td></tr>
        <tr><td>验证码：</td><td><asp:TextBox ID="txtValidate" runat="server" Width="60"></asp:TextBox>
            <img src="../ValidateCode.ashx?key=validate" alt="验证码" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtValidate" ErrorMessage="请输入验证码"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Images/btn.png" AlternateText="提交留言" OnClick="ImageButton1_Click" /></td></tr>
    </table>
</asp:Content>
