using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace DSImage
{
	public partial class clsMain
	{
		//把图片 strFile 等比缩小到 intMaxWidth×intMaxHeight 以内(不放大),存为同目录下的 strMode+文件名,格式不变
		public void CompressImg2(string strFile, int intMaxWidth, int intMaxHeight, string strMode)
		{
			string strNewFile = Path.Combine(Path.GetDirectoryName(strFile), (strMode ?? "") + Path.GetFileName(strFile));
			using (MemoryStream msSrc = new MemoryStream(File.ReadAllBytes(strFile)))
			using (Image myPic = Image.FromStream(msSrc))
			{
				double dbScale = 1;
				if (intMaxWidth > 0 && myPic.Width > intMaxWidth) dbScale = (double)intMaxWidth / myPic.Width;
				if (intMaxHeight > 0 && myPic.Height * dbScale > intMaxHeight) dbScale = (double)intMaxHeight / myPic.Height;
				int intWidth = Math.Max(1, (int)Math.Round(myPic.Width * dbScale));
				int intHeight = Math.Max(1, (int)Math.Round(myPic.Height * dbScale));
				ImageFormat myFormat = myPic.RawFormat.Equals(ImageFormat.Png) || myPic.RawFormat.Equals(ImageFormat.Gif) ? myPic.RawFormat : ImageFormat.Jpeg;
				using (Bitmap myNew = new Bitmap(intWidth, intHeight))
				{
					using (Graphics g = Graphics.FromImage(myNew))
					{
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.SmoothingMode = SmoothingMode.HighQuality;
						g.Clear(Color.White);
						g.DrawImage(myPic, 0, 0, intWidth, intHeight);
					}
					myNew.Save(strNewFile, myFormat);
				}
			}
		}
	}
}
