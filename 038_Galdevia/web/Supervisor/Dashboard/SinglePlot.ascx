<%@ Control Language="C#" AutoEventWireup="true" Inherits="Galdevia.SBCC.WebClient.FrontEnd.SinglePlot" %>

