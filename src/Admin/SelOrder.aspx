<%@ Page Title="订单管理" Language="C#" MasterPageFile="~/Admin/Common.Master" AutoEventWireup="true" CodeBehind="SelOrder.aspx.cs" Inherits="Bag.Web.Admin.SelOrder" %>
<asp:Content ID="Content1" ContentPlaceHolderID="title" runat="server">订单管理</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="content" runat="server">
    <table>
        <tr><td>会员名：</td><td><asp:TextBox ID="tbUserName" runat="server"></asp:TextBox></td>
            <td>收货人：</td><td><asp:TextBox ID="tbConName" runat="server"></asp:TextBox></td></tr>
        <tr><td>下单时间：</td><td colspan="3"><asp:TextBox ID="tbStartTime" runat="server"></asp:TextBox>
            <ajaxToolkit:CalendarExtender ID="tbStartTime_CalendarExtender" runat="server" TargetControlID="tbStartTime" Format="yyyy-MM-dd"></ajaxToolkit:CalendarExtender>
            至 <asp:TextBox ID="tbEndTime" runat="server"></asp:TextBox>
            <ajaxToolkit:CalendarExtender ID="tbEndTime_CalendarExtender" runat="server" TargetControlID="tbEndTime" Format="yyyy-MM-dd"></ajaxToolkit:CalendarExtender></td></tr>
        <tr><td>订单号：</td><td><asp:TextBox ID="tbOrderNum" runat="server"></asp:TextBox></td>
            <td>订单状态：</td><td><asp:DropDownList ID="ddlOrderState" runat="server" DataTextField="StateName" DataValueField="ID"></asp:DropDownList></td></tr>
        <tr><td>支付方式：</td><td><asp:DropDownList ID="ddlPayment" runat="server">
                <asp:ListItem>未选择</asp:ListItem><asp:ListItem>转账支付</asp:ListItem><asp:ListItem>货到付款</asp:ListItem></asp:DropDownList></td>
            <td>每页显示：</td><td><asp:DropDownList ID="ddlPager" runat="server">
                <asp:ListItem>10</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>50</asp:ListItem></asp:DropDownList> 条</td></tr>
        <tr><td></td><td colspan="3"><asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></td></tr>
    </table>
    <p>
        <asp:Button ID="btOrderState0" runat="server" Text="全部订单" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState0" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState1" runat="server" Text="未支付" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState1" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState2" runat="server" Text="已支付" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState2" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState4" runat="server" Text="配货中" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState3" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState5" runat="server" Text="已发货" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState4" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState6" runat="server" Text="已完成" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState5" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState7" runat="server" Text="申请退款" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState6" runat="server"></asp:Literal>)
        <asp:Button ID="btOrderState8" runat="server" Text="已退款" OnClick="btOrderState_Click" />(<asp:Literal ID="ltOrderState7" runat="server"></asp:Literal>)
    </p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="id" AllowPaging="True"
        OnPageIndexChanging="GridView1_PageIndexChanging" EmptyDataText="没有符合条件的订单">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="orderNum" HeaderText="订单号" />
            <asp:BoundField DataField="orderTime" HeaderText="下单时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
            <asp:BoundField DataField="userName" HeaderText="会员名" />
            <asp:BoundField DataField="conName" HeaderText="收货人" />
            <asp:BoundField DataField="sumPrice" HeaderText="金额" DataFormatString="{0:#0.00}" />
            <asp:BoundField DataField="payment" HeaderText="支付方式" />
            <asp:BoundField DataField="payStatus" HeaderText="支付状态" />
            <asp:BoundField DataField="delStatus" HeaderText="配送状态" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:Button ID="btck" runat="server" Text="查看" CommandArgument='<%# Eval("id") %>' OnClick="btck_Click" />
                    <asp:Button ID="btph" runat="server" Text="配货" CommandArgument='<%# Eval("id") %>' OnClick="btph_Click" />
                    <asp:Button ID="btfh" runat="server" Text="发货" CommandArgument='<%# Eval("id") %>' OnClick="btfh_Click" />
                    <asp:Button ID="btqr" runat="server" Text="确认支付" CommandArgument='<%# Eval("id") %>' OnClick="btqr_Click" />
                    <asp:Button ID="btjy" runat="server" Text="交易完成" CommandArgument='<%# Eval("id") %>' OnClick="btjy_Click" />
                    <a href="Remarks.aspx?id=<%# Eval("id") %>" target="_blank">备注</a>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:LinkButton ID="lbSelect" runat="server" OnClick="lbSelect_Click">删除所选</asp:LinkButton>
</asp:Content>
