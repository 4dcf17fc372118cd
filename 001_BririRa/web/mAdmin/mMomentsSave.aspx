<%@ Page Language="C#" AutoEventWireup="true" Inherits="BririRa.mAdmin.mMomentsSave" %>
<%@ Register TagPrefix="uc1" TagName="LanguagesDeal" Src="~/UserControl/LanguagesDeal.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title><%= mstrTitle %></title></head>
<body>
<form id="Form1" runat="server" enctype="multipart/form-data">
<uc1:LanguagesDeal id="myLanguagesDeal" runat="server" />
<asp:ScriptManager id="ScriptManager1" runat="server" />
<h3><%= mstrTitle %> <a href="mMomentsManage.aspx">&lt;&lt;</a></h3>
<asp:UpdatePanel id="UpdatePanel1" runat="server">
<Triggers><asp:PostBackTrigger ControlID="btSubmit" /></Triggers>
<ContentTemplate>
<asp:Label id="lbEditID" runat="server" Visible="false" /><asp:Label id="lbAddItemType" runat="server" Visible="false" />
<p><%= myLanguagesDeal.GetMyString("MomentsTextTitle") %> <asp:TextBox id="txtTitle" runat="server" /></p>
<p><%= myLanguagesDeal.GetMyString("MomentsTextClass") %> <asp:DropDownList id="drlClass" runat="server" /></p>
<p><asp:CheckBox id="ckIsShow" runat="server" Checked="true" Text="显示" /> <asp:CheckBox id="ckIsTop" runat="server" Text="置顶" /> <asp:CheckBox id="ckIsReview" runat="server" Text="已审核" /></p>
<p><%= myLanguagesDeal.GetMyString("MomentsTextVisitCount") %> <asp:TextBox id="txtVisitCount" runat="server" Width="60px" Text="0" /></p>
<p><%= myLanguagesDeal.GetMyString("MomentsTextTitleImage") %> <input id="fileone1" type="file" accept="image/*" runat="server" /></p>
<asp:Panel id="Panel1" runat="server" Visible="false"><asp:Label id="lbItemType1" runat="server" Visible="false" /><asp:Label id="lbItemID1" runat="server" Visible="false" />
<input id="FileItem1" type="file" runat="server" /><textarea id="txtItem1" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel2" runat="server" Visible="false"><asp:Label id="lbItemType2" runat="server" Visible="false" /><asp:Label id="lbItemID2" runat="server" Visible="false" />
<input id="FileItem2" type="file" runat="server" /><textarea id="txtItem2" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel3" runat="server" Visible="false"><asp:Label id="lbItemType3" runat="server" Visible="false" /><asp:Label id="lbItemID3" runat="server" Visible="false" />
<input id="FileItem3" type="file" runat="server" /><textarea id="txtItem3" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel4" runat="server" Visible="false"><asp:Label id="lbItemType4" runat="server" Visible="false" /><asp:Label id="lbItemID4" runat="server" Visible="false" />
<input id="FileItem4" type="file" runat="server" /><textarea id="txtItem4" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel5" runat="server" Visible="false"><asp:Label id="lbItemType5" runat="server" Visible="false" /><asp:Label id="lbItemID5" runat="server" Visible="false" />
<input id="FileItem5" type="file" runat="server" /><textarea id="txtItem5" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel6" runat="server" Visible="false"><asp:Label id="lbItemType6" runat="server" Visible="false" /><asp:Label id="lbItemID6" runat="server" Visible="false" />
<input id="FileItem6" type="file" runat="server" /><textarea id="txtItem6" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel7" runat="server" Visible="false"><asp:Label id="lbItemType7" runat="server" Visible="false" /><asp:Label id="lbItemID7" runat="server" Visible="false" />
<input id="FileItem7" type="file" runat="server" /><textarea id="txtItem7" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel8" runat="server" Visible="false"><asp:Label id="lbItemType8" runat="server" Visible="false" /><asp:Label id="lbItemID8" runat="server" Visible="false" />
<input id="FileItem8" type="file" runat="server" /><textarea id="txtItem8" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel9" runat="server" Visible="false"><asp:Label id="lbItemType9" runat="server" Visible="false" /><asp:Label id="lbItemID9" runat="server" Visible="false" />
<input id="FileItem9" type="file" runat="server" /><textarea id="txtItem9" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel10" runat="server" Visible="false"><asp:Label id="lbItemType10" runat="server" Visible="false" /><asp:Label id="lbItemID10" runat="server" Visible="false" />
<input id="FileItem10" type="file" runat="server" /><textarea id="txtItem10" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel11" runat="server" Visible="false"><asp:Label id="lbItemType11" runat="server" Visible="false" /><asp:Label id="lbItemID11" runat="server" Visible="false" />
<input id="FileItem11" type="file" runat="server" /><textarea id="txtItem11" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel12" runat="server" Visible="false"><asp:Label id="lbItemType12" runat="server" Visible="false" /><asp:Label id="lbItemID12" runat="server" Visible="false" />
<input id="FileItem12" type="file" runat="server" /><textarea id="txtItem12" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel13" runat="server" Visible="false"><asp:Label id="lbItemType13" runat="server" Visible="false" /><asp:Label id="lbItemID13" runat="server" Visible="false" />
<input id="FileItem13" type="file" runat="server" /><textarea id="txtItem13" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel14" runat="server" Visible="false"><asp:Label id="lbItemType14" runat="server" Visible="false" /><asp:Label id="lbItemID14" runat="server" Visible="false" />
<input id="FileItem14" type="file" runat="server" /><textarea id="txtItem14" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel15" runat="server" Visible="false"><asp:Label id="lbItemType15" runat="server" Visible="false" /><asp:Label id="lbItemID15" runat="server" Visible="false" />
<input id="FileItem15" type="file" runat="server" /><textarea id="txtItem15" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<asp:Panel id="Panel16" runat="server" Visible="false"><asp:Label id="lbItemType16" runat="server" Visible="false" /><asp:Label id="lbItemID16" runat="server" Visible="false" />
<input id="FileItem16" type="file" runat="server" /><textarea id="txtItem16" rows="4" cols="40" runat="server"></textarea></asp:Panel>
<p><asp:Button id="btAddItemType1" runat="server" Text="+ 图片" OnClick="btAddItemType1_Click" /> <asp:Button id="btAddItemType2" runat="server" Text="+ 视频" OnClick="btAddItemType2_Click" /> <asp:Button id="btAddItemType3" runat="server" Text="+ 文字" OnClick="btAddItemType3_Click" /></p>
<p><asp:Button id="btSubmit" runat="server" Text="保存" OnClick="btSubmit_Click" /></p>
</ContentTemplate>
</asp:UpdatePanel>
</form>
</body>
</html>
