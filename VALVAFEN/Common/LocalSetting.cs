/*
 * Holds settings shared by the whole process in static members: display mode index, load ratio
 * limits, registration flag, save-as path, shared fonts and one SettingParam value. Reg and
 * GetRegCode both decide registration and set the same IsRegister flag, so callers read IsRegister
 * after either call. SettingParam is a struct kept in a public static field, so code such as
 * Program can assign its properties in place through LocalSetting.SettingPar.
 */
using VALVAFEN.Forms;
using Microsoft.Win32;
using System;
using System.Windows.Forms;

using System.Drawing;

//静态类--整个程序运行过程中静态数据（软件在注册、第一次运行、程序升级情况下方可修改）

namespace VALVAFEN.Common
{
	public static class LocalSetting
	{
		private static int _showCool = 0; //用于记录显示空调系统形式索引（0表示中央空调1表示两联供）
		/// <summary>
		/// Defaults 0.8 and 1.5; the setters accept any value and nothing here keeps MinLimit below
		/// MaxLimit.
		/// </summary>
		private static double _minLimit = 0.8;
		private static double _maxLimit = 1.5;
		/// <summary>
		/// Kept as a field, not a property: SettingPar.Language = x changes the stored struct,
		/// while the same assignment through a property returning a struct would not compile.
		/// </summary>
		public static SettingParam SettingPar;
		public static bool IsOpenWcf = false;

		public static bool IsRegister
		{
			get { return isRegister; }
			set { isRegister = value; }
		}
		/// <summary>
		/// ShowDialog blocks until the form closes, and only DialogResult.Yes counts as success;
		/// any other result ends the process with exit code 0, so a caller never receives false.
		/// </summary>
		public static bool Reg()
		{
			FrmRegister frm = new FrmRegister();
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.Yes)
			{
				IsRegister = true;
				return true;
			}
			else
			{
				Environment.Exit(0);
				return false;
			}
		}

		public static string GetRegCode()
		{
			// Opens HKCU\SOFTWARE for writing and creates, or opens if present, the two nested
			// subkeys named here, so the first call writes to the registry.
			RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("Jalsato Electric Appliances").CreateSubKey("Jalsato Home AC Selector");
			SoftMainReg aa = new SoftMainReg();
			string RNum = aa.GetRNum();
			string RMNum = aa.GetRMNum();
			// Codes are kept as subkey names, not values; the first name equal to either code sets
			// IsRegister and is returned, and with no match null is returned and IsRegister keeps
			// its value.
			string[] subkeys = key.GetSubKeyNames();

			for (int i = 0; i < subkeys.Length; i++)
			{
				string value = subkeys[i];
				if (value == RNum || value == RMNum)
				{
					IsRegister = true;
					return value;
				}
			}
			return null;
		}

		/// <summary>
		/// 软件显示系统形式（中央空调和两联供,其中0表示显示中央空调,1表示显示两联供）
		/// </summary>
		public static int ShowCool
		{
			set { _showCool = value; }
			get { return _showCool; }
		}
		/// <summary>
		/// 负荷设置里的最小比例
		/// </summary>
		public static double MinLimit
		{
			set { _minLimit = value; }
			get { return _minLimit; }
		}
		/// <summary>
		/// 负荷设置里的最大比例
		/// </summary>
		public static double MaxLimit
		{
			set { _maxLimit = value; }
			get { return _maxLimit; }
		}

		/// <summary>
		/// 用于记录另存为存储的文件路径
		/// </summary>
		public static string SaveMemoryPath
		{
			get { return saveMemoryPath; }
			set { saveMemoryPath = value; }
		}
		/// <summary>
		/// Created once when the type initializes and shared by all users of these fields, so
		/// callers must not dispose them.
		/// </summary>
		public static Font Font_9 = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
		public static Font Font_10 = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		public static Font Font_12 = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		public static Font Font_14 = new Font("Arial", 14f, FontStyle.Regular, GraphicsUnit.Point, 0);

		private static bool isRegister;
		private static string saveMemoryPath;

	}

	/// <summary>
	/// Default value has every bool false and every string null.
	/// </summary>
	public struct SettingParam
	{
		bool memory;
		bool day;
		bool save;
		bool raise;
		string language;
		string unitType;
		string aREA;
		bool isChina;

		public bool Memory
		{
			get { return memory; }
			set { memory = value; }
		}

		public bool DayRemind
		{
			get { return day; }
			set { day = value; }
		}

		public bool Save
		{
			get { return save; }
			set { save = value; }
		}

		public bool Raise
		{
			get { return raise; }
			set { raise = value; }
		}

		public string Language
		{
			get { return this.language; }
			set { this.language = value; }
		}

		public string UnitType
		{
			get { return this.unitType; }
			set { this.unitType = value; }
		}

		public string AREA
		{
			get { return this.aREA; }
			set { this.aREA = value; }
		}

		/// <summary>
		/// 判断使用软件是否是中国用户
		/// </summary>
		public bool IsChina
		{
			get { return this.isChina; }
			set { this.isChina = value; }
		}
	}
}
