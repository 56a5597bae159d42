<%@ Page Language="C#" Inherits="ZenmeNo.WebApp.logout" %>
