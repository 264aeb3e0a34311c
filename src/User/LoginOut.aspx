<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LoginOut.cs" Inherits="Bag.Web.User.LoginOut" %>
