/*
 * Runs start-up in a fixed order: prunes indoor unit rows, sets language, associates the .ghs
 * extension, waits up to 3 s for a background network check, optionally starts an update, then
 * logs on and shows the main form, or opens the main form directly on a file passed as the first
 * argument. The finally block marks the user offline on every exit from that try, including a
 * cancelled logon. SaveReg and DelReg write or remove a shell open command under
 * HKEY_CLASSES_ROOT; Backup and Recoverpic copy files; Recoverdb feeds rows of four tables back
 * through their helpers.
 */
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using AlteVan;
using DranoRen;
using Microsoft.Win32;
using ReserveInfo;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VALVAFEN.Project;

namespace VALVAFEN
{
	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string aa0 = "-10,1";
			bool bb0 = aa0.IsNumber();

			// For each distinct Volt, Freq and NameCustomer group that FilterDataTable keeps,
			// every row of that group whose FuncType is "3" is deleted by ID.
			DataTable dt1 = AlteVan.IDUSHelper.GetAllIdus();
			DataView dv = new DataView(dt1);
			string[] fn = { "Volt", "Freq", "NameCustomer" };
			DataTable dt2 = dv.ToTable(true, fn);
			DataTable dt3 = VALVAFEN.Common.Utiltity.FilterDataTable(dt2, "", "NameCustomer");
			foreach (DataRow drCurrent in dt3.Rows)
			{
				// Single quotes in the name are doubled for the filter expression, so A'B becomes
				// A''B.
				DataRow[] dr2 = dt1.Select("Volt='{0}' and Freq='{1}' and NameCustomer='{2}'".FormatWith(drCurrent["Volt"], drCurrent["Freq"], drCurrent["NameCustomer"].ToString().Replace("'", "''")));
				foreach (DataRow drCurrent2 in dr2)
				{
					if (drCurrent2["FuncType"].ToString() == "3")
					{
						AlteVan.IDUSHelper.DelIdus(VALVAFEN.Common.Utiltity.ConvertInt(drCurrent2["ID"]));
					}
				}
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			VALVAFEN.Common.LocalSetting.SettingPar.Language = VALVAFEN.Common.Utiltity.Config.AppConfigGet("Language", "lang-zn"); //软件启动时重置语言库配置项（防止上次退出程序时本地软件设置未保存语言内容发生改变）

			VALVAFEN.Facade.LoadFacade.LoadLangFrm();

			try
			{
				// An existing registration is updated so it follows the current executable path
				// and icon; a new one is created otherwise.
				if (FileTypeRegister.FileTypeRegistered(".ghs"))
				{
					FileTypeRegInfo rInfo = FileTypeRegister.GetFileTypeRegInfo(".ghs");
					rInfo.Description = "Gree商用空调工程文件";
					rInfo.ExePath = Application.ExecutablePath;
					rInfo.ExtendName = ".ghs";
					rInfo.IcoPath = Path.Combine(Application.StartupPath, "LOGO.ico");
					FileTypeRegister.UpdateFileTypeRegInfo(rInfo);
				}
				else
				{
					FileTypeRegInfo rInfo = new FileTypeRegInfo(".ghs");
					rInfo.Description = "Gree商用空调工程文件";
					rInfo.ExePath = Application.ExecutablePath;
					rInfo.ExtendName = ".ghs";
					rInfo.IcoPath = Path.Combine(Application.StartupPath, "LOGO.ico");
					FileTypeRegister.RegisterFileType(rInfo);
					Process[] ppss = Process.GetProcesses();
					foreach (Process p in ppss)
					{
						if (p.ProcessName.Equals("explorer"))
							p.Refresh();
					}
				}
			}
			catch (System.Exception ex)
			{
				VALVAFEN.Common.Logger.Write("Program类打开软件后软件关联文件图标时，出现错误." + ex.ToString());
			}

			Thread ThreadCheckNet = new Thread(CheckNet1);
			ThreadCheckNet.IsBackground = true; //是否后台线程，则程序退出时该线程退出（防止主线程退出阻塞）                                  
			ThreadCheckNet.Start(); //每次启动的时候检测本机能够访问的网络类型  
			int num = 0;//用于判断此线程是否超时

			while (true)
			{
				// isCheckOK and iNetType are filled in by the check thread; e.g. if the flag is
				// set after 1.2 s the loop leaves on about its twelfth pass.
				if (NetworkManager.isCheckOK)//当确定网络环境以后，退出等待
				{
					NetManager.NetworkStyle = NetworkManager.iNetType;
					Logger.Write("当前确认的网络环境为：(" + NetManager.NetworkStyle + ").");
					ThreadCheckNet.Abort();
					break;
				}
				Thread.Sleep(100); //等待100ms
				num++;

				if (num >= 30)//3s,超时退出以后，默认网络环境为外网，因为外网包含内网
				{
					NetManager.NetworkStyle = (int)NetworkEnvironments.OUT;
					Logger.Write("当前确认的网络环境为：(超时,默认外网).");
					ThreadCheckNet.Abort();
					break;
				}
			}

			try
			{
				try
				{
					ThreadManager.ThreadWelcomeScreen = new Thread(OpenWelcomeScreen);
					ThreadManager.ThreadWelcomeScreen.IsBackground = true;
					ThreadManager.ThreadWelcomeScreen.Start();
					// The user is asked only when GetSorftUpdate returns true, and the update
					// starts only on OK.
					if (ConfigHelperManager.GetSorftUpdate())
					{
						//提示客户端进行软件升级
						DialogResult rs = MessageBox.Show(Localization.GetShonMsg("1097"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (rs == DialogResult.OK)
						{
							string dbpath = VALVAFEN.Common.Utiltity.GetStartPath + "db5.mdb";
							string dbpath_backup = VALVAFEN.Common.Utiltity.GetStartPath + "db5_backup.mdb";
							string logoPath = VALVAFEN.Common.Utiltity.GetStartPath + "LOGO.ico";
							string logoPath_backup = VALVAFEN.Common.Utiltity.GetStartPath + "LOGO_backup.ico";
							VALVAFEN.Project.AutoUpdate.ThreadAutoUpdate(true);
						}
					}

					// With arguments, args[0] is taken as the project file path and the logon form
					// is skipped.
					if (args.Length == 0)
					{
						FrmLogon login = new FrmLogon();  //每次启动程序时候登录系统
						// Returning here still runs the finally block below.
						if (DialogResult.Cancel == login.ShowDialog())
						{
							return;
						}

						//充许登陆系统					
						if (DranoRen.ServiceFacade.UserBase.User.States == (int)EnumLoginReturn.SUCCESS)
						{
							// Prices and loads are fetched once the user has logged on, since each
							// update does nothing unless the user state is SUCCESS.
							updateDatas();
							Application.Run(new FrmMain());
						}
					}
					else
					{
						Application.Run(new FrmMain() { isOpenGhs = true, ghsPath = args[0].ToString() });
					}
				}
				catch (System.Threading.ThreadAbortException ex)
				{
					VALVAFEN.Common.Logger.Write("Program类线程出现错误ThreadAbortException." + ex.ToString());
					Thread.ResetAbort();
					return;
				}
				catch (System.Exception ex)
				{
					VALVAFEN.Common.Logger.Write("Program类用户登录,价格负荷更新,加载主界面过程时出现错误." + ex.ToString());
					return;
				}
			}
			finally
			{
				//用户退出，则更改用户在线状态
				CommonInfo.UpdateSoftwareUserState(false);
			}
		}

		/// <summary>
		/// Replaces any key named p_FileTypeName, points its default value at a key named Exec,
		/// then rebuilds Exec\shell\open\command with the quoted program path followed by "%1". For
		/// app.exe the command is "app.exe" "%1", so the shell passes the opened file as args[0].
		/// Every type registered this way shares the same Exec key.
		/// </summary>
		public static void SaveReg(string p_Filename, string p_FileTypeName)
		{

			RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("", true);
			RegistryKey newReg = regKey.OpenSubKey(p_FileTypeName);
			if (newReg != null)
				regKey.DeleteSubKey(p_FileTypeName, true);

			regKey.CreateSubKey(p_FileTypeName);
			newReg = regKey.OpenSubKey(p_FileTypeName, true);
			newReg.SetValue("", "Exec");

			newReg = regKey.OpenSubKey("Exec", true);
			if (newReg != null)
				regKey.DeleteSubKeyTree("Exec");

			regKey.CreateSubKey("Exec");
			newReg = regKey.OpenSubKey("Exec", true);
			newReg.CreateSubKey("shell");

			newReg = newReg.OpenSubKey("shell", true);
			newReg.CreateSubKey("open");
			newReg = newReg.OpenSubKey("open", true);

			newReg.CreateSubKey("command");
			newReg = newReg.OpenSubKey("command", true);
			string tempKey = "\"" + p_Filename + "\" \"%1\"";
			newReg.SetValue("", tempKey);
		}

		/// <summary>
		/// The Exec tree is removed only when the type key existed.
		/// </summary>
		public static void DelReg(string p_FileTypeName)
		{
			RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("", true);
			RegistryKey newReg = regKey.OpenSubKey(p_FileTypeName);
			if (newReg != null)
				regKey.DeleteSubKey(p_FileTypeName, true);
			if (newReg != null)
				regKey.DeleteSubKeyTree("Exec");
		}

		/// <summary>
		/// A missing source throws; an existing target is overwritten, and any copy failure is
		/// rethrown as a new Exception whose message is the full text of the original.
		/// </summary>
		public static void Backup(string srcPath, string aimPath)
		{
			if (!File.Exists(srcPath))
			{
				//提示源文件不存在！     
				throw new Exception("Error");
			}

			try
			{
				File.Copy(srcPath, aimPath, true);
			}
			catch (Exception e)
			{
				throw new Exception(e.ToString());
			}
		}

		public static void Recoverpic(string srcPath, string aimPath)
		{
			if (!File.Exists(srcPath))
			{
				//提示源文件不存在！     
				throw new Exception("Error");
			}

			try
			{
				File.Copy(srcPath, aimPath, true);
			}
			catch (Exception e)
			{
				throw new Exception(e.ToString());
			}
		}

		/// <summary>
		/// The _im tables are processed before idus and odus; a null table is skipped, and each row
		/// goes to the Update of its table's helper.
		/// </summary>
		public static void Recoverdb()
		{
			bool result = false;
			DataTable dt1 = AccessHelper.GetDataTable("select ID,NameCustomer from idus");
			DataTable dt2 = AccessHelper.GetDataTable("select ID,NameCustomer from odus");

			DataTable dt3 = AccessHelper.GetDataTable("select ID,NameCustomer from idus_im");
			DataTable dt4 = AccessHelper.GetDataTable("select ID,NameCustomer from odus_im");

			if (dt3 != null)
			{
				foreach (DataRow dr in dt3.Rows)
				{
					result = AlteVan.idus_imHelper.Update(dr);
				}
			}
			if (dt4 != null)
			{
				foreach (DataRow dr in dt4.Rows)
				{
					result = AlteVan.odus_imHelper.Update(dr);
				}
			}

			if (dt1 != null)
			{
				foreach (DataRow dr in dt1.Rows)
				{
					result = AlteVan.IDUSHelper.Update(dr);
				}
			}
			if (dt2 != null)
			{
				foreach (DataRow dr in dt2.Rows)
				{
					result = AlteVan.ODUSHelper.Update(dr);
				}
			}
		}

		/// <summary>
		/// Each update catches and logs its own errors and returns false, so a failed price update
		/// does not stop the load update.
		/// </summary>
		private static void updateDatas()
		{
			bool priceStatus = false;
			//更新设备价格信息（已经确认一定联网的前提试则更新设备价格，否则本地加载）
			bool CheckPriceResult = updatePriceWithCheck(ref priceStatus);

			bool burthenStatus = false;
			//更新城市地理负荷值
			bool CheckBurResult = updateCityBurthen(ref burthenStatus);

			bool QRStatus = false;

			bool augmented = true; //原来此处方法是加载外机容量的，目前已无需使用负增益策略，前台搜索通过增加余量
		}

		/// <summary>
		/// 更新价格数据(已经确认一定联网的前提试则更新设备价格)
		/// </summary>
		/// <param name="IsSuccessed">成功标志:</param>
		private static bool updatePriceWithCheck(ref bool IsSuccessed)
		{
			// Work happens only for a logged-on user with CanUsingPrice; otherwise nothing is
			// fetched and true is still returned.
			try
			{
				if (DranoRen.ServiceFacade.UserBase.User.States == (int)EnumLoginReturn.SUCCESS && DranoRen.ServiceFacade.UserBase.User.Potency.CanUsingPrice)
				{
					ConfigHelperManager.GetPriceUpdate();

					DateTime serTimePrice = new DateTime();
					DateTime startTimePrice = new DateTime();
					serTimePrice = DranoRen.ServiceFacade.ServiceBase.Face.GetUserUpdatePriceTime(DranoRen.ServiceFacade.UserBase.User.UserName);
					startTimePrice = DranoRen.ServiceFacade.ServiceBase.Face.GetMaterialsUpdateTime(DranoRen.ServiceFacade.UserBase.User.UserName);
				}
				return true;
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				VALVAFEN.Common.Logger.Write("Program类打开软件后自动更新设备价格时出现错误." + ex.ToString());
				return false;
			}
			catch (System.Exception ex)
			{
				VALVAFEN.Common.Logger.Write("Program类打开软件后自动更新设备价格时，出现错误." + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// 更新房间负荷值
		/// </summary>
		/// <returns></returns>
		private static bool updateCityBurthen(ref bool IsSuccessed)
		{
			try
			{
				// Same gate as the price update; when it fails, true is returned without any work.
				if (DranoRen.ServiceFacade.UserBase.User.States == (int)EnumLoginReturn.SUCCESS && DranoRen.ServiceFacade.UserBase.User.Potency.CanUsingPrice)
				{
					ConfigHelperManager.GetBurthenUpdate();

					DranoRen.ServiceEntity.ServiceData sd = new DranoRen.ServiceEntity.ServiceData();
					sd.Time = new DateTime();
					sd.User = new string[2];
					sd.User[0] = DranoRen.ServiceFacade.UserBase.User.UserName;
					DranoRen.ServiceEntity.ServiceData sdRes = new DranoRen.ServiceEntity.ServiceData();
					sdRes.Time = new DateTime();
					sdRes.User = new string[2];
					sdRes.User[0] = DranoRen.ServiceFacade.UserBase.User.UserName;
				}
				return true;
			}
			catch (System.ServiceModel.EndpointNotFoundException ex)
			{
				VALVAFEN.Common.Logger.Write("Program类打开软件后自动更新房间负荷值时出错." + ex.ToString());
				return false;
			}
			catch (System.Exception ex)
			{
				VALVAFEN.Common.Logger.Write("Program类打开软件后,自动更新房间负荷值时出错." + ex.ToString());
				return false;
			}
		}

		#region 线程操作函数
		/// <summary>
		/// 开启欢迎屏幕线程大方法
		/// </summary>
		private static void OpenWelcomeScreen()
		{
			try
			{
			}
			catch (System.Threading.ThreadAbortException)
			{
				System.Threading.Thread.ResetAbort();
			}
		}
		#endregion

		/// <summary>
		/// 检测网络
		/// </summary>
		private static void CheckNet1()
		{
			NetworkManager.CheckNetConnect1();
		}

		private static void CheckNet3()
		{
			NetworkManager.CheckNetConnect3();
		}
	}
}
