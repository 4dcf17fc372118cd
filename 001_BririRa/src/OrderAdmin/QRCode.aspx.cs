using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BririRa
{
	//二维码图片:QRCode.aspx?Text=内容,返回 PNG(ViewDynamichOR 的 Image1 显示它)
	public class QRCode : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			string strUrl = Request.QueryString["Text"];
			if (string.IsNullOrEmpty(strUrl))
			{
				Response.StatusCode = 404;
				Response.End();
			}
			ZXing.BarcodeWriter myWriter = new ZXing.BarcodeWriter();
			myWriter.Format = ZXing.BarcodeFormat.QR_CODE;
			myWriter.Options = new ZXing.Common.EncodingOptions { Width = 300, Height = 300, Margin = 1 };
			using (Bitmap myBitmap = myWriter.Write(strUrl))
			using (MemoryStream myStream = new MemoryStream())
			{
				myBitmap.Save(myStream, ImageFormat.Png);
				Response.Clear();
				Response.ContentType = "image/png";
				Response.BinaryWrite(myStream.ToArray());
				Response.End();
			}
		}
	}

	//动态二维码指向的地址:DynamichQR.aspx?QRID=编号,转到该二维码当前的 LinkUrl
	public class DynamichQR : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			DSLibrary.clsMain myMain = new DSLibrary.clsMain();
			myMain.Connection = Application["ConnectionString"].ToString();
			DSStructon.clsMain.stInParamter myInParamter = new DSStructon.clsMain.stInParamter();
			myInParamter.strPar1 = Request.QueryString["QRID"] ?? "";
			DSStructon.clsMain.stDynamichQRInf myQR = myMain.getDynamichQRInf(myInParamter);
			if (string.IsNullOrEmpty(myQR.LinkUrl))
			{
				Response.StatusCode = 404;
				Response.End();
			}
			Response.Redirect(myQR.LinkUrl);
		}
	}
}
