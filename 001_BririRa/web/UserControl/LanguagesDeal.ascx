<%@ Control Language="C#" Inherits="BririRa.LanguagesManage" %>
