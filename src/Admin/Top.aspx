<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Top.aspx.cs" Inherits="Bag.Web.Admin.Top" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>箱包商城管理后台</title></head>
<body>
    <form id="form1" runat="server" target="_top">
        <table width="100%">
            <tr>
                <td><b>箱包商城管理后台</b></td>
                <td align="right"><a href="../Default.aspx" target="_blank">网站首页</a> |
                    <asp:LinkButton ID="btnExit" runat="server" OnClick="btnExit_Click">退出</asp:LinkButton></td>
            </tr>
        </table>
    </form>
</body>
</html>
