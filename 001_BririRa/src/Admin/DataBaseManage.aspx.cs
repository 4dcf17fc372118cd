/*
 * Backs up, restores, lists and deletes copies of the file-based database that an application
 * setting names, on an admin page that first checks a session or a cookie login and a permission.
 * Page_Load loads cached configuration, signs the admin in, checks rights, sets localized texts
 * and builds the first view. Every backup operation rebuilds the same folder path: the physical
 * application root plus the folder part of the setting. Backups are files whose names start with a
 * fixed prefix. The grid lists them, and its row commands restore a copy over the live file or
 * delete it.
 */
using System;
using System.Data;
using OleDbConnection = Mono.Data.Sqlite.SqliteConnection;
using OleDbCommand = Mono.Data.Sqlite.SqliteCommand;
using OleDbDataReader = Mono.Data.Sqlite.SqliteDataReader;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BririRa.Admin
{
	public partial class DataBaseManage : System.Web.UI.Page
	{
		/// <summary>
		/// Set on every request in Page_Load, either from the Application-wide cached copy or
		/// freshly loaded on the first request, so all sessions share one configuration object.
		/// </summary>
		protected DSStructon.clsMain.stConfigInf mConfigInf;
		protected LanguagesDeal myLanguagesDeal;
		/// <summary>
		/// A new instance per page request; Page_Load assigns its Connection before any other call
		/// on it.
		/// </summary>
		DSLibrary.clsMain lw = new DSLibrary.clsMain();
		private string lx;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Panel PanAccess;
		protected System.Web.UI.WebControls.Label lbAccessLen;
		protected System.Web.UI.WebControls.Button btAccessbk;
		protected System.Web.UI.WebControls.Label lbAccessMsg;
		protected System.Web.UI.WebControls.Button btAccessUp;
		protected System.Web.UI.WebControls.Label lbAccessUpMsg;
		protected System.Web.UI.WebControls.DataGrid dgAccess;
		protected System.Web.UI.WebControls.Panel PanSQL;
		protected System.Web.UI.WebControls.Label lbSQLLogLen;
		protected System.Web.UI.WebControls.Button btSQLClearLog;
		protected System.Web.UI.WebControls.Label lbSQLClearLogMsg;
		protected System.Web.UI.WebControls.Button btSQLBackUp;
		protected System.Web.UI.WebControls.Label lbSQLBackUpMsg;

		/// <summary>
		/// Order matters here: configuration must be loaded before the cookie check reads
		/// SessionTimeOut, and the session must hold admin info before the cast and permission
		/// check run.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Connection string comes from application state and must already be there; a missing
			// entry makes ToString throw before anything else runs.
			lw.Connection = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQBlAG0AYgBlAHIAUwB0AG8AcgBlAEMAbwBuAG4A")].ToString();
			// First request loads the configuration and stores it in application state; later
			// requests reuse the cached object by casting it back.
			if(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bQBzAHQAcgBDAG8AbgBuAA==")]==null)
			{
				mConfigInf=lw.getConfigInf();
				Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bQBzAHQAcgBDAG8AbgBuAA==")]=mConfigInf;
			}
			else
			{
				mConfigInf=(DSStructon.clsMain.stConfigInf) Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bQBzAHQAcgBDAG8AbgBuAA==")];
			}
			//读取Cookies
			if(mConfigInf.SessionTimeOut>0 && Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null && System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAByAG8AZwByAGEAbQApAA==")]!=null)
			{
				// Reached only when SessionTimeOut is positive, no admin info is in the session
				// and the cookie exists; the stored name and password are passed to CheckAdmin,
				// and on success the admin record (looked up with intType 0 by name) is put into
				// the session.
				string adminName,adminPass;
				adminName=System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAByAG8AZwByAGEAbQApAA==")].Values[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBOAGEAbQBlAA==")];
				adminPass=System.Web.HttpContext.Current.Request.Cookies[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("cAByAG8AZwByAGEAbQApAA==")].Values[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBQAGEAcwBzAA==")];
				if(lw.CheckAdmin(adminName,adminPass))
				{
					DSStructon.clsMain.stInParamter myInpara = new DSStructon.clsMain.stInParamter();

					myInpara.intType=0;
					myInpara.strPar1=adminName;
					DSStructon.clsMain.stAdminInf myAdminInf=lw.GetAdminInf(myInpara);
					Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]=myAdminInf;
				}
			}

			// Still no admin info after the cookie attempt, so the user is sent to the login page.
			if(Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")]==null)
			{
				Response.Redirect(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SQBuAGQAZQB4AC4AYQBzAHAAeAA="));
			}
			DSStructon.clsMain.stAdminInf mclsAdminInf=(DSStructon.clsMain.stAdminInf)Session[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBkAG0AaQBuAEkAbgBmAA==")];
			//权限检查
			if(mclsAdminInf.intGrade!=-1 && !lw.CheckPurview(mclsAdminInf.Purview,XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MQAxADgA")))
			{
				// Admins whose intGrade is -1 skip the permission test entirely; anyone else
				// lacking the required purview code gets an empty response here.
				Response.End();
			}
			// Runs on every request, postbacks included, so the button captions are set again each
			// time.
			myStandReplaceString();
			GetLanguages();
						
			// Only the first GET builds the panels and grid; on postbacks the event handlers
			// refresh what they change.
			if(!this.Page.IsPostBack)
			{
				PopTable();
			}
		}

		/// <summary>
		/// Size is bytes divided by 1024 twice, rounded to two places, then formatted with a unit
		/// suffix; for example 3,670,016 bytes gives 3.5.
		/// </summary>
		private void ShowFileSize()
		{
			string filePath = Request.PhysicalApplicationPath;
			// Guarantees a trailing separator so the relative setting can be appended directly.
			if (!filePath.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
			{
				filePath += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
			}
			double fileLength;
			string dbFile = filePath + System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZABiAGwA")];
			System.IO.FileInfo dbFileInfo = new System.IO.FileInfo(dbFile);
			fileLength = dbFileInfo.Length;
			fileLength = fileLength / 1024 / 1024;
			lbAccessLen.Text = System.Math.Round(fileLength, 2).ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA=")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IABNAA==");
		}

		/// <summary>
		/// Shows the file panel and hides the other panel, then fills size, update button state and
		/// backup list.
		/// </summary>
		private void PopTable()
		{
			PanAccess.Visible = true;
			PanSQL.Visible = false;
			ShowFileSize();
			showUpdateButton();
			PopBackUpFilesTable();
		}

		/// <summary>
		/// Captions come from localized lookups by key rather than from markup.
		/// </summary>
		private void GetLanguages()
		{
			btAccessbk.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AGIAdABCAGEAYwBrAHUAcAA="));
			btAccessUp.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AGIAdABVAHAAZABhAHQAZQA="));
			btSQLClearLog.Text = myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AGIAdABTAFEATABMAG8AZwBEAGUAbABlAHQAZQA="));
		}

		/// <summary>
		/// Any exception in the block, including a ProgID that is not registered (GetTypeFromProgID
		/// then returns null and CreateInstance throws), ends up in the catch and shows only the
		/// error message.
		/// </summary>
		private void BackUpMdbFile()
		{
			try
			{
				string appPath;
				string sourceFile;
				string targetFile;
				string backFileName;
				// The backup name is built from the current time, so two backups in the same time
				// unit produce the same name.
				backFileName=lw.FormatDateTime(System.DateTime.Now,4);

				appPath = Request.PhysicalApplicationPath;
				if (!appPath.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
				{
					appPath += XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
				}
				sourceFile=appPath+System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZABiAGwA")];


				// Finds the folder part of the setting: the last index of one separator, falling
				// back to the other; for a setting whose last separator is at index 4,
				// Substring(0,5) keeps five characters including that separator, while index 0 or
				// -1 means the file lives in the application root.
				int dbpath;
				string bufdbpath=System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZABiAGwA")];
				dbpath=bufdbpath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
				if (dbpath <= 0)
				{
					dbpath = bufdbpath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA="));
				}
				if(dbpath>0)
				{
					targetFile=appPath+bufdbpath.Substring(0,dbpath+1);
				}
				else
				{
					targetFile=appPath;
				}

				// Target path is that folder plus the fixed prefix, the time-based name and an
				// extension; PopBackUpFilesTable lists files by the same prefix.
				targetFile=targetFile+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAEQAYQB0AGEAQgBrAF8A")+backFileName+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LgBhAHMAYQB4AA==");
				//取得创建实例
				object[]pm=new Object[2];

				// The COM component is created late-bound from its ProgID, so no compile-time
				// reference is needed.
				Type myType=Type.GetTypeFromProgID(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("SgBSAE8ALgBKAGUAdABFAG4AZwBpAG4AZQA="));
				object myInst=Activator.CreateInstance(myType);
				pm[0]=Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bQBzAHQAcgBDAG8AbgBuAA==")].ToString();
				pm[1] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UAByAG8AdgBpAGQAZQByAD0ATQBpAGMAcgBvAHMAbwBmAHQALgBKAGUAdAAuAE8ATABFAEQAQgAuADQALgAwADsARABhAHQAYQAgAFMAbwB1AHIAYwBlAD0A") + targetFile + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("OwBKAGUAdAAgAE8ATABFAEQAQgA6AEUAbgBnAGkAbgBlACAAVAB5AHAAZQA9ADUA");

				// Calls the named method by reflection with two arguments: the application-state
				// value as source and a provider string that points at the target file.
				myType.InvokeMember(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBvAG0AcABhAGMAdABEAGEAdABhAGIAYQBzAGUA"),System.Reflection.BindingFlags.InvokeMethod,null,myInst,pm);

				// Copies the newly written target over the configured file, overwriting it.
				System.IO.File.Copy(targetFile,sourceFile,true);
				// Releases the COM object explicitly; this line is skipped if any earlier step
				// throws.
				System.Runtime.InteropServices.Marshal.ReleaseComObject(myInst);
				myInst=null;

				lbAccessMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AGIAdABCAGEAYwBrAHUAcABTAHUAYwBjAGUAcwBzAE0AcwBnAA=="));
			}
			catch
			{
				lbAccessMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AGIAdABCAGEAYwBrAHUAcABFAHIAcgBvAHIATQBzAGcA"));
			}
		}
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			if (HttpContext.Current != null)
			{
				this.dgAccess.UpdateCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAccess_Update);
				this.dgAccess.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgAccess_Delete);
				this.dgAccess.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgAccess_ItemDataBound);
			}
		}

		/// <summary>
		/// Backup first, then size and list refresh, so the new file and its effect appear in the
		/// same response.
		/// </summary>
		protected void btAccessbk_Click(object sender, System.EventArgs e)
		{
			BackUpMdbFile();
			ShowFileSize();
			PopBackUpFilesTable();
		}
	

		/// <summary>
		/// The button is disabled whenever myIsNeedUpdate returns a positive value and enabled with
		/// a message otherwise.
		/// </summary>
		private void showUpdateButton()
		{
			DateTime mDate=Convert.ToDateTime("2010-08-06");
			if(myIsNeedUpdate(mDate)>0)
			{
				btAccessUp.Enabled=false;
			}
			else
			{
				btAccessUp.Enabled=true;
				lbAccessUpMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AFUAcABkAGEAdABlAE0AcwBnADMA"));
			}
		}

		/// <summary>
		/// Returns 1 (no update) when the stored update value is on or after mDate, when the table
		/// has no row or when any error occurs; returns 0 when the value is null or earlier than
		/// mDate.
		/// </summary>
		private int myIsNeedUpdate(DateTime mDate)
		{
			OleDbConnection myConn=new OleDbConnection();
			OleDbCommand myCmd=new OleDbCommand();
			OleDbDataReader mrd;
			string sql = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAEQAUwBfAEMAbwBuAGYAaQBnAEkAbgBmACAA");
			try
			{
				myConn.ConnectionString = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TQBlAG0AYgBlAHIAUwB0AG8AcgBlAEMAbwBuAG4A")].ToString();
				myConn.Open();
				myCmd.CommandText=sql;
				myCmd.Connection=myConn;
				mrd=myCmd.ExecuteReader();
				// Only the first row is read.
				if(mrd.Read())
				{
					// A null update value counts as never updated, so the update is offered.
					if(mrd.IsDBNull(mrd.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwB5AHMAVQBwAGQAYQB0AGUA"))))
					{
						return 0;
					}
					else
					{
						// A value equal to mDate also counts as already updated, because the test
						// is >=.
						if((System.Convert.ToDateTime(mrd.GetValue(mrd.GetOrdinal(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwB5AHMAVQBwAGQAYQB0AGUA"))))>=mDate))
						{
							lbAccessUpMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AFUAcABkAGEAdABlAE0AcwBnADEA"));
							return 1;
						}
						else
						{
							return 0;
						}
					}
				}
				else
				{
					// No row, and the catch below, show the same message and both block the
					// update.
					lbAccessUpMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AFUAcABkAGEAdABlAE0AcwBnADIA"));
					return 1;
				}
			}
			catch
			{
				lbAccessUpMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AFUAcABkAGEAdABlAE0AcwBnADIA"));
				return 1;
			}
			finally
			{
				// Runs after every return inside try or catch, so the connection is closed on all
				// paths.
				myConn.Close();
				myCmd=null;
				myConn=null;
			}

		}

		/// <summary>
		/// Rebuilds the grid from the folder contents on every call; it keeps nothing from earlier
		/// calls.
		/// </summary>
		private void PopBackUpFilesTable()
		{
			DataTable table=new DataTable();
			DataRow rows;
			double fileLength;
			string fileName;
			string filePath=HttpContext.Current.Request.PhysicalApplicationPath;
			if(!filePath.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
			{
				filePath+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
			}
			string bufFilePath = System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZABiAGwA")];
            
			// Same folder derivation as in BackUpMdbFile; if there is no separator past index 0,
			// the application root itself is scanned.
			int dbpath=bufFilePath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
			if(dbpath<=0)
			{
				dbpath=bufFilePath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA="));
			}
            if (dbpath > 0)
            {
                filePath += bufFilePath.Substring(0, dbpath + 1);
            }

			System.IO.DirectoryInfo dir= new System.IO.DirectoryInfo(filePath);

			table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));				//文件名
			table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));					//文件大小
			table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""),typeof(string));					//文件时间
			// Only files carrying the backup prefix become rows, so the live database and other
			// files are left out.
			foreach(System.IO.FileInfo file in dir.GetFiles())
			{
				fileName=file.Name;
				if(fileName.StartsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABTAEQAYQB0AGEAQgBrAF8A")))
				{
					rows=table.NewRow();

					//文件大小
					fileLength=file.Length;
					// Same megabyte conversion as ShowFileSize; for example 1,048,576 bytes shows
					// 1.00 before the suffix.
					fileLength=fileLength/1024/1024;
					rows[0]=file.Name;
					rows[1]=System.Math.Round(fileLength,2).ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="))+XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IABNAA==");
					// The creation time, not the modification time, is shown.
					rows[2]=lw.FormatDateTime(file.CreationTime,1);
					table.Rows.Add(rows);
				}
			}
			// Binding here raises ItemDataBound for each row, which sets captions and confirm
			// prompts.
			dgAccess.DataSource=table;
			dgAccess.DataBind();
		
		}
		/// <summary>
		/// Restores the chosen backup by copying it over the configured file, overwriting it, then
		/// refreshes the list, size, update button and page state.
		/// </summary>
		public void dgAccess_Update(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// The row's data key is used as a bare file name and joined to the derived folder
			// below.
			string sourceFile =(string)dgAccess.DataKeys[(int)e.Item.ItemIndex];
			try
			{
				string targetFile;
				string filePath=HttpContext.Current.Request.PhysicalApplicationPath;
				if(!filePath.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
				{
					filePath+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
				}
				string bufFilePath = System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZABiAGwA")];
				// The restore target is taken before filePath gets the folder appended, so it is
				// always the root plus the full setting.
				targetFile=filePath+bufFilePath;
				int dbpath=bufFilePath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
				if(dbpath<=0)
				{
					dbpath=bufFilePath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA="));
				}
				if(dbpath>0)
				{
					filePath=filePath+bufFilePath.Substring(0,dbpath+1);
				}

				sourceFile=filePath+sourceFile;
				// Any failure here or in the refresh calls is caught and only the restore error
				// message is shown.
				System.IO.File.Copy(sourceFile,targetFile,true);
				PopBackUpFilesTable();
				ShowFileSize();
				showUpdateButton();
				RefreshPageState(0);
				lbAccessMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AEEAYwBjAGUAcwBzAFIAZQBzAHQAbwByAGUAUwB1AGMAYwBlAHMAcwBNAHMAZwA="));
			}
			catch
			{
				lbAccessMsg.Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AEEAYwBjAGUAcwBzAFIAZQBzAHQAbwByAGUARQByAHIAbwByAE0AcwBnAA=="));
			}
		}
		/// <summary>
		/// Deletes the chosen backup file with no try/catch, then rebuilds the grid so its row
		/// disappears.
		/// </summary>
		private void dgAccess_Delete(object sender, System.Web.UI.WebControls.DataGridCommandEventArgs e) 
		{
			string sourceFile =(string)dgAccess.DataKeys[(int)e.Item.ItemIndex];
			string filePath=HttpContext.Current.Request.PhysicalApplicationPath;
			if(!filePath.EndsWith(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=")))
			{
				filePath+=XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA=");
			}
			string bufFilePath = System.Web.Configuration.WebConfigurationManager.AppSettings[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("ZABiAGwA")];
			int dbpath=bufFilePath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("LwA="));
			if(dbpath<=0)
			{
				dbpath=bufFilePath.LastIndexOf(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("XAA="));
			}
			if(dbpath>0)
			{
				filePath=filePath+bufFilePath.Substring(0,dbpath+1);
			}
			// Same folder derivation as above; the key from the clicked row is appended as the
			// file name.
			sourceFile=filePath+sourceFile;
			System.IO.FileInfo FilePath= new System.IO.FileInfo(sourceFile);
			FilePath.Delete();
			PopBackUpFilesTable();
		}
        /// <summary>
        /// Row items get confirm prompts, hover attributes and localized button texts; the header
        /// row gets translated column titles.
        /// </summary>
        private void dgAccess_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Every item type except header and footer enters this branch, and each FindControl
            // result is cast and used directly.
            if ((e.Item.ItemType != ListItemType.Footer) && (e.Item.ItemType != ListItemType.Header))
            {

                ((System.Web.UI.WebControls.Button)e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AEEAYwBjAEQAZQBsAGUAdABlAEIASwBNAHMAZwA=")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                ((System.Web.UI.WebControls.Button)e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))).Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("agBhAHYAYQBzAGMAcgBpAHAAdAA6AHIAZQB0AHUAcgBuACAAYwBvAG4AZgBpAHIAbQAoACcA") + myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AEEAYwBjAEMAbwBtAGUAYgBhAGMAawBNAHMAZwA=")) + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
                e.Item.Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHUAdAA="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("") + e.Item.Style[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QgBBAEMASwBHAFIATwBVAE4ARAAtAEMATwBMAE8AUgA=")] + XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IgA="));
                e.Item.Attributes.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("bwBuAG0AbwB1AHMAZQBvAHYAZQByAA=="), XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
				((System.Web.UI.WebControls.Button)e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""))).Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AEMAbwBtAGUAYgBhAGMAawA="));
				((System.Web.UI.WebControls.Button)e.Item.FindControl(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("YgB0AEQAZQBsAGUAdABlAA=="))).Text=myLanguagesDeal.GetMyString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RABCAE0AYQBuAGcAZQBUAGUAeAB0AEQAZQBsAGUAdABlAA=="));
            }

			// Each header cell's current text is treated as a lookup key and replaced by its
			// localized string.
			if(e.Item.ItemType == ListItemType.Header)
			{
				for(int i=0;i<dgAccess.Columns.Count;i++)
				{
					// Indexes cells by column count, so header cells must line up one-to-one with
					// the grid's columns.
					e.Item.Cells[i].Text=myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
				}
			}
        }
	}
}
