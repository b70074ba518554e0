<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProofOfLifeDashboardSource.aspx.cs" Inherits="time.track_portal.Temperature.ProofOfLifeDashboardSource" %>
dataSourceProofOfLife = [<%= dataSourceProofOfLife %>];
dataSourceProofOfLifePie = [<%= dataSourceProofOfLifePie %>];
dataSourceProofOfLifeLine = [<%= dataSourceProofOfLifeLine %>];
dataSourceProofOfLifeBar = [<%= dataSourceProofOfLifeBar %>];
