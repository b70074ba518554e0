<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SelectionTree.ascx.cs" Inherits="SelectionTree" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web" TagPrefix="dx" %>
<dx:ASPxDropDownEdit ID="DdNodes" runat="server" />
