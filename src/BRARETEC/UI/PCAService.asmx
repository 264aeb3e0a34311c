<%@ WebService Language="C#" CodeBehind="PCAService.asmx.cs" Class="BRARETEC.UI.PCAService" %>
