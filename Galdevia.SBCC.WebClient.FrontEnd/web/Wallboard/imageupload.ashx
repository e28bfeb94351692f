<%@ WebHandler Language="C#" Class="Galdevia.SBCC.WebClient.FrontEnd.ImageUpload" %>
