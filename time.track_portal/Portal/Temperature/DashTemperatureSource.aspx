<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DashTemperatureSource.aspx.cs" Inherits="time.track_portal.Temperature.DashTemperatureSource" %>
dataSourceMoviments = [<%= dataSourceMoviments %>];
