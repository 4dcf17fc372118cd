<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.TaoBaoReturn" %>
