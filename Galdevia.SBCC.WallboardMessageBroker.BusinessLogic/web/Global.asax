<%@ Application Inherits="CCRWallboardMessageBroker.Global" Language="C#" %>
