<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="CreditCardPaypal" Src="~/UserControls/CreditCardPaypal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>信用卡付款</title></head>
<body>
<uc1:CreditCardPaypal id="CreditCardPaypal1" runat="server" />
</body>
</html>
