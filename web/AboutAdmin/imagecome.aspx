<%@ Page Language="C#" Inherits="ZenmeNo.AboutAdmin.imagecome" %>
