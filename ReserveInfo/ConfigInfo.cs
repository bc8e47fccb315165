/*
 * Keeps machine-wide settings in ConfigInfo.xml beside the program and shares one copy through a
 * static instance loaded on first use. GetInstance reads the file with XmlSerializer; if the file
 * is missing or fails to load, the error is logged and a default object is used, so callers always
 * get an instance. Changes made through the properties or the Get/Set pairs stay in memory until
 * Save writes the whole object back over the file. XmlSerializer stores only public read/write
 * properties, so every saved setting is exposed as one, and the static cache is not written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using IxdaRa;

namespace ReserveInfo
{
    /// <summary>
    /// 本机配置（程序目录下的 ConfigInfo.xml），由 ConfigInfoManager 读写
    /// </summary>
    public class ConfigInfo
    {
        #region Const-属性
        /// <summary>
        /// File name only; _filePath adds the application base directory.
        /// </summary>
        private const string _fileName = "ConfigInfo.xml";
        #endregion Const-属性

        #region Private-变量
        private static ConfigInfo _instance;
        #endregion Private-变量

        /// <summary>
        /// BaseDirectory ends with a separator, so plain concatenation gives the full path.
        /// </summary>
        private static string _filePath
        {
            get { return string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _fileName); }
        }

        #region Public-函数

        /// <summary>
        /// Loaded from the file on first use; a missing or unreadable file gives the defaults.
        /// </summary>
        public static ConfigInfo GetInstance()
        {
            if (_instance == null)
            {
                try
                {
                    // A missing file is not an error; the code skips to the default created below.
                    if (File.Exists(_filePath))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(ConfigInfo));
                        using (FileStream fs = new FileStream(_filePath, FileMode.Open, FileAccess.Read))
                        {
                            // Deserialising calls the parameterless constructor and then applies
                            // stored values, so field initialisers (Cooling, true, empty lists)
                            // hold for any element the file lacks.
                            _instance = (ConfigInfo)serializer.Deserialize(fs);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so startup goes on with defaults.
                    XmlLogger.Write("ConfigInfo.GetInstance()读取配置文件出问题:" + ex.ToString());
                }
                // Runs after a failure and also when no file exists; the default is cached, so
                // later calls do not retry the file.
                if (_instance == null) _instance = new ConfigInfo();
            }
            return _instance;
        }

        /// <summary>
        /// FileMode.Create creates or truncates the file, so the whole current object replaces it;
        /// a failure is logged and not passed to the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ConfigInfo));
                using (FileStream fs = new FileStream(_filePath, FileMode.Create, FileAccess.Write))
                {
                    serializer.Serialize(fs, this);
                }
            }
            catch (Exception ex)
            {
                XmlLogger.Write("ConfigInfo.Save()保存配置文件出问题:" + ex.ToString());
            }
        }
        #endregion Public-函数

        #region 保存的配置（XmlSerializer 读写的公共属性）

        /// <summary>
        /// HcacDb.mdb 的最后修改时间（Ticks），0 表示首次运行
        /// </summary>
        public long MdbLastWriteTime { get; set; }

        /// <summary>
        /// 自定义辅材
        /// </summary>
        public List<AssistMaterial> UserdefAssistMaterial { get; set; }

        /// <summary>
        /// 销方公司名称
        /// </summary>
        public string SellCorpName { get; set; }

        /// <summary>
        /// 价格管理的开启密码（已加密）
        /// </summary>
        public string PricePassword { get; set; }

        /// <summary>
        /// 声明
        /// </summary>
        public string Declare { get; set; }

        /// <summary>
        /// Initialised so that a file without TempNeed still yields Cooling rather than the enum's
        /// zero value.
        /// </summary>
        private ETemperatureNeed _tempNeed = ETemperatureNeed.Cooling;
        /// <summary>
        /// 温度需求，缺省与新工程相同（制冷）
        /// </summary>
        public ETemperatureNeed TempNeed
        {
            get { return _tempNeed; }
            set { _tempNeed = value; }
        }

        /// <summary>
        /// 动力电压制
        /// </summary>
        public EPowerType PowerType { get; set; }

        /// <summary>
        /// Province and city are kept as two independent strings.
        /// </summary>
        public string AreaProvice { get; set; }

        public string AreaCity { get; set; }

        /// <summary>
        /// 体验用户工程地区
        /// </summary>
        public string ExperenceAreaCity { get; set; }

        /// <summary>
        /// Defaults to true, so a new setup or a file without this element shows the advanced
        /// options.
        /// </summary>
        private bool _showOptionOrNot = true;
        /// <summary>
        /// 是否显示高级选项
        /// </summary>
        public bool ShowOptionOrNot
        {
            get { return _showOptionOrNot; }
            set { _showOptionOrNot = value; }
        }

        /// <summary>
        /// 是否以经验数据为准
        /// </summary>
        public bool ByExperienceOrNot { get; set; }

        private List<CustomUnitBurthen> _customUnitBurthens = new List<CustomUnitBurthen>();
        /// <summary>
        /// 自定义单元经验负荷
        /// </summary>
        public List<CustomUnitBurthen> CustomUnitBurthens
        {
            get { return _customUnitBurthens; }
            set { _customUnitBurthens = value; }
        }

        /// <summary>
        /// Starts empty because SetBallTempByCity calls Find on it, which needs a non-null list.
        /// </summary>
        private List<CityBallTemperature> _cityBallTemperatures = new List<CityBallTemperature>();
        /// <summary>
        /// 各城市的设计温度
        /// </summary>
        public List<CityBallTemperature> CityBallTemperatures
        {
            get { return _cityBallTemperatures; }
            set { _cityBallTemperatures = value; }
        }

        #endregion 保存的配置

        #region 存取

        /// <summary>
        /// Each Get/Set pair only reads or writes the matching property, and nothing reaches the
        /// file until Save.
        /// </summary>
        public long GetMdbLastWriteTime()
        {
            return MdbLastWriteTime;
        }
        public void SetMdbLastWriteTiem(long ticks)
        {
            MdbLastWriteTime = ticks;
        }

        /// <summary>
        /// There is only a setter here; readers use UserdefAssistMaterial directly, which is null
        /// until set or loaded.
        /// </summary>
        public void SetUserdefAssistMaterial(List<AssistMaterial> sfMaterial)
        {
            UserdefAssistMaterial = sfMaterial;
        }

        public string GetSellCorpName()
        {
            return SellCorpName;
        }
        public void SetSellCorpName(string sellCorpName)
        {
            SellCorpName = sellCorpName;
        }

        /// <summary>
        /// Returns the stored text as it is; no decryption happens here.
        /// </summary>
        public string GetPricePassord()
        {
            return PricePassword;
        }
        public void SetPricePassword(string pricePassword)
        {
            PricePassword = pricePassword;
        }

        public string GetDeclare()
        {
            return Declare;
        }
        public void SetDeclare(string declare)
        {
            Declare = declare;
        }

        public ETemperatureNeed GetTempNeed()
        {
            return TempNeed;
        }
        public void SetTempNeed(ETemperatureNeed tempNeed)
        {
            TempNeed = tempNeed;
        }

        public EPowerType GetPowerType()
        {
            return PowerType;
        }
        public void SetPowerType(EPowerType powerType)
        {
            PowerType = powerType;
        }

        public string GetAreaProvice()
        {
            return AreaProvice;
        }
        public void SetAreaProvice(string provName)
        {
            AreaProvice = provName;
        }

        public string GetAreaCity()
        {
            return AreaCity;
        }
        public void SetAreaCity(string cityName)
        {
            AreaCity = cityName;
        }

        public string GetExperenceAreaCity()
        {
            return ExperenceAreaCity;
        }
        /// <summary>
        /// Despite its spelling, SetExperenceAeaCity writes the same property that
        /// GetExperenceAreaCity reads.
        /// </summary>
        public void SetExperenceAeaCity(string cityName)
        {
            ExperenceAreaCity = cityName;
        }

        public bool GetShowOptionOrNot()
        {
            return ShowOptionOrNot;
        }
        public void SetShowOptionOrNot(bool isShowSet)
        {
            ShowOptionOrNot = isShowSet;
        }

        public bool GetByExperienceOrNot()
        {
            return ByExperienceOrNot;
        }
        public void SetByExperienceOrNot(bool byExperience)
        {
            ByExperienceOrNot = byExperience;
        }

        public List<CustomUnitBurthen> GetCustomUnitBurthens()
        {
            return CustomUnitBurthens;
        }
        /// <summary>
        /// Stores the caller's list object itself, so later changes to that list show up here and
        /// in the next Save.
        /// </summary>
        public void SetCustomUnitBurthens(List<CustomUnitBurthen> cubs)
        {
            CustomUnitBurthens = cubs;
        }

        /// <summary>
        /// Replaces the temperatures already kept for the city, or adds the city.
        /// </summary>
        public void SetBallTempByCity(string cityName, BallTemperature ballTemp)
        {
            // Matches the exact, case-sensitive city name and takes the first match only.
            CityBallTemperature item = CityBallTemperatures.Find(x => x.CityName == cityName);
            if (item == null)
            {
                item = new CityBallTemperature();
                item.CityName = cityName;
                CityBallTemperatures.Add(item);
            }
            // Stores the given object by reference. For example, calling with a city already in
            // the list replaces its temperatures, while a new city adds one entry at the end.
            item.BallTemperature = ballTemp;
        }

        #endregion 存取
    }

    /// <summary>
    /// 城市及其设计温度
    /// </summary>
    public class CityBallTemperature
    {
        /// <summary>
        /// The key that SetBallTempByCity searches on.
        /// </summary>
        public string CityName { get; set; }
        public BallTemperature BallTemperature { get; set; }
    }
}
