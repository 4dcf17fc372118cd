using System;
using System.Collections.Generic;
using System.Xml;

namespace DSLibrary
{
	public partial class clsMain
	{
		#region 多语言
		//读取语言文件:<root><data name="Key"><value>文字</value></data></root>
		public DSStructon.clsMain.stMessageString[] getAllMessageString(string strFileName)
		{
			List<DSStructon.clsMain.stMessageString> myList = new List<DSStructon.clsMain.stMessageString>();
			XmlDocument myDoc = new XmlDocument();
			myDoc.Load(LocalPath(strFileName));
			foreach (XmlNode myNode in myDoc.SelectNodes("/root/data"))
			{
				DSStructon.clsMain.stMessageString myMessage = new DSStructon.clsMain.stMessageString();
				myMessage.Key = myNode.Attributes["name"].Value;
				XmlNode myValue = myNode.SelectSingleNode("value");
				myMessage.Value = myValue == null ? "" : myValue.InnerText;
				myList.Add(myMessage);
			}
			return myList.ToArray();
		}

		//按键取得文字,没有时返回空串
		public string getMessageKey(DSStructon.clsMain.stMessageString[] arrMessageString, string strKey)
		{
			if (arrMessageString == null || strKey == null) return "";
			foreach (DSStructon.clsMain.stMessageString myMessage in arrMessageString)
			{
				if (myMessage.Key == strKey) return myMessage.Value;
			}
			return "";
		}
		#endregion
	}
}
