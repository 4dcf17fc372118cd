<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="Main" Src="UserControl/ManualOrderFormEdit.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>修改订单</title></head>
<body>
<form id="Form1" runat="server">
<uc1:Main id="Main1" runat="server" />
</form>
</body>
</html>
