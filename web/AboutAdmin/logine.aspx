<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.logine" %>
