/*
 * Shows one dynamic QR record to a signed-in administrator. The page reuses the shared config,
 * restores or requires an admin session, and checks a permission code. It then looks the record up
 * by a query-string value and points Image1 at a URL built from the request's own address.
 * Everything happens in Page_Load, and each redirect or Response.End stops the request before the
 * lookup runs.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ICSharpCode.SharpZipLib.Zip;


namespace BririRa.Admin
{
	public class ViewDynamichOR : System.Web.UI.Page
	{
		public DSStructon.clsMain.stConfigInf mConfigInf;
		DSLibrary.clsMain m_clsDB = new DSLibrary.clsMain();

		private DSStructon.clsMain.stDynamichQRInf m_DynamichQRInf;
		protected LanguagesDeal myLanguagesDeal;
		protected System.Web.UI.WebControls.Label lbTitle;
		protected System.Web.UI.WebControls.Image Image1;
	


		protected void Page_Load(object sender, System.EventArgs e)
		{
			
			// The config is cached in Application state, so the database is asked for it only when
			// that slot is empty; later requests reuse the cast struct.
			m_clsDB.Connection=Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
			if (Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]==null)
			{
				mConfigInf =m_clsDB.getConfigInf();
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]=mConfigInf;
				
			}
			else
			{
				mConfigInf =(DSStructon.clsMain.stConfigInf)Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")];

			}
			
			DSStructon.clsMain.stInParamter InParamter;
			InParamter=new  DSStructon.clsMain.stInParamter();
	

			// The session is rebuilt from the cookie's stored name and password only when timeouts
			// are enabled, no admin is in session and the cookie exists. A failed CheckAdmin
			// leaves the session empty, so the redirect below fires.
			if (mConfigInf.SessionTimeOut>0 &&  Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null && System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]!=null)
			{
				string v_AdminName=System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
				string v_AdminPass=System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
				if (m_clsDB.CheckAdmin(v_AdminName,v_AdminPass))
				{
					
					InParamter.intType=0;
					InParamter.strPar1=v_AdminName;
					DSStructon.clsMain.stAdminInf adminLogin =m_clsDB.GetAdminInf(InParamter);
					Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]=adminLogin;
				}
			}
			if (Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
			}

			DSStructon.clsMain.stAdminInf clsAdminInf;
			// Administrators with intGrade -1 skip the CheckPurview test entirely; anyone else
			// lacking the permission gets an empty response.
			clsAdminInf =(DSStructon.clsMain.stAdminInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];

			//检测权限
			if (clsAdminInf.intGrade!=-1 && m_clsDB.CheckPurview(clsAdminInf.Purview, XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MwA0ADYA")) == false)
			{
				Response.End();
			}

			try 
			{
			

				string _Id=this.Page.Request.QueryString[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].Trim();
				if (_Id!=null && _Id!="")
				{
					InParamter.intType=0;
					InParamter.strPar1=_Id;

					m_DynamichQRInf=m_clsDB.getDynamichQRInf(InParamter);
					lbTitle.Text=m_DynamichQRInf.QRTitle;
					

					string v_AbsoluteUri,p;
					int i;

					// Cuts AbsoluteUri before the last occurrence of the marker, then cuts the
					// result again the same way, dropping two trailing segments; e.g. if the
					// marker sits at index 30 and then at 24, only the first 24 characters remain.
					i = this.Page.Request.Url.AbsoluteUri.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));

					v_AbsoluteUri = this.Page.Request.Url.AbsoluteUri.Substring(0, i);

					i = v_AbsoluteUri.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));

					v_AbsoluteUri  = v_AbsoluteUri.Substring(0, i);

					p = v_AbsoluteUri + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + _Id;

					// The base address appears twice in the final URL: once inside p and again in
					// front of it.
					Image1.ImageUrl=v_AbsoluteUri +XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") +p;

				}
			}
			catch 
			{
				// Any failure in the lookup or in building the URL ends the response without a
				// message.
				Response.End();
			}
		}

		
	}
}
