<%@ Application Language="C#" Inherits="Galdevia.SBCC.WebClient.FrontEnd.Global" %>
