using System;
using System.Drawing;
using System.IO;

namespace DSImage
{
	public partial class clsMain
	{
		//按图片文件的实际大小等比缩放到 intWidth×intHeight 以内(为 0 的一边不限);文件读不到时原样返回
		public DSStructon.clsMain.stImageAttribute getImagesByScale(DSStructon.clsMain.stImageAttribute myImage)
		{
			string strFile = (myImage.strUrl ?? "").Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
			if (!File.Exists(strFile)) return myImage;
			try
			{
				using (Image myPic = Image.FromFile(strFile))
				{
					double dbScale = 1;
					if (myImage.intWidth > 0 && myPic.Width > myImage.intWidth) dbScale = (double)myImage.intWidth / myPic.Width;
					if (myImage.intHeight > 0 && myPic.Height * dbScale > myImage.intHeight) dbScale = (double)myImage.intHeight / myPic.Height;
					myImage.intWidth = (int)Math.Round(myPic.Width * dbScale);
					myImage.intHeight = (int)Math.Round(myPic.Height * dbScale);
				}
			}
			catch (Exception)
			{
			}
			return myImage;
		}
	}
}
