<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="mBottomHelp" Src="TPM1/mBottomHelp1.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>帮助</title></head>
<body>
<uc1:mBottomHelp id="mBottomHelp1" runat="server" />
</body>
</html>
