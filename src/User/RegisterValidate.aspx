<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegisterValidate.aspx.cs" Inherits="Bag.Web.User.RegisterValidate" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>邮箱验证</title></head>
<body>
    <form id="form1" runat="server">
        <p>正在验证您的邮箱……</p>
    </form>
</body>
</html>
