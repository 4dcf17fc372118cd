<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.GetVerifyCode" EnableViewState="false" %>
