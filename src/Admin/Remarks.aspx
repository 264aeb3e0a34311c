<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Remarks.aspx.cs" Inherits="Bag.Web.Admin.Remarks" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>订单备注</title></head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>订单备注：</td></tr>
            <tr><td><textarea id="TextArea1" runat="server" cols="40" rows="6"></textarea></td></tr>
            <tr><td><asp:LinkButton ID="lbRemarks" runat="server" OnClick="lbRemarks_Click">修改备注</asp:LinkButton></td></tr>
        </table>
    </form>
</body>
</html>
