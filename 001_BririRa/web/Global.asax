<%@ Application Language="C#" Inherits="BririRa.Global" %>
