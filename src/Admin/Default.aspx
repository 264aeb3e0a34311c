<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Bag.Web.Admin.Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>箱包商城管理后台</title></head>
<frameset rows="60,*">
    <frame name="top" src="Top.aspx" scrolling="no" />
    <frameset cols="200,*">
        <frame name="left" src="Left.aspx" />
        <frame name="main" src="<%= GetPath() %>" />
    </frameset>
</frameset>
</html>
