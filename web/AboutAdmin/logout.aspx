<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.logout" %>
