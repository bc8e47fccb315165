/*
 * Static facade over the ConfigInfo singleton. Each method gets ConfigInfo.GetInstance, forwards
 * one get or set call and, in some setters, calls Save. Its only logic of its own compares the
 * last-write time of HcacDb.mdb in the base directory with the tick count stored in ConfigInfo,
 * and records the file's time when they differ or when nothing is stored yet. Most methods catch
 * exceptions, log them through XmlLogger and fall back to null, false, true or nothing;
 * GetTempNeed and GetPowerType let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxdaRa;

namespace ReserveInfo
{
    public class ConfigInfoManager
    {
        #region Private-变量

        /// <summary>
        /// Resolved against the application base directory by _getMdbLastWirteTime.
        /// </summary>
        private const string _mdbFile = "HcacDb.mdb";
        #endregion Private-变量
        #region Private-函数

        /// <summary>
        /// FileInfo does not throw for a missing file; it returns a fixed default time instead. A
        /// missing database therefore still yields a tick value rather than an exception.
        /// </summary>
        private static DateTime _getMdbLastWirteTime()
        {
            string file = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, _mdbFile);

            FileInfo fi = new FileInfo(file);
            return fi.LastWriteTime;
        }

        #endregion Private-函数

        /// <summary>
        /// 判断最新的数据是否需要刷新
        /// </summary>
        public static void UpdateProcess()
        {
            try
            {
                // Ticks give a long in 100-nanosecond units, which can be compared directly with
                // the value ConfigInfo stores.
                long lastTimeMdb = _getMdbLastWirteTime().Ticks;
                ConfigInfo info = ConfigInfo.GetInstance();
                long thisMdbTime = info.GetMdbLastWriteTime();
                // A stored 0 is treated as no record yet. Example: stored 0 with file ticks T
                // stores and saves T; stored S equal to T does nothing; stored S different from T
                // reads the file time again and saves it.
                if (thisMdbTime == 0)///首次运行，且无配置信息
                {
                    info.SetMdbLastWriteTiem(lastTimeMdb);
                    info.Save();
                }
                else if (lastTimeMdb != thisMdbTime)
                {
                    // Reads the file time a second time instead of reusing lastTimeMdb, so a write
                    // made between the two reads is picked up.
                    info.SetMdbLastWriteTiem(_getMdbLastWirteTime().Ticks);
                    info.Save();
                }
            }
            catch (Exception ex)
            {
                XmlLogger.Write("UpdateProcess()配置文件出问题:" + ex.ToString());
            }
        }
        /// <summary>
        /// Records the database's current write time unconditionally, so a following UpdateProcess
        /// sees no difference.
        /// </summary>
        public static void BackupPrice()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetMdbLastWriteTiem(_getMdbLastWirteTime().Ticks);
                info.Save();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("BackupPrice()配置文件出问题:" + ex.ToString());
            }
        }
        public static void SetselfAssistMaterial(List<AssistMaterial> sfMaterial)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // No Save call is made here, unlike in SetSellCorpName.
                info.SetUserdefAssistMaterial(sfMaterial);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + ex.ToString());
            }
        }
        #region 销方公司名称

        public static string GetSellCorpName()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // Returns null when reading fails, so callers must handle a null name.
                return info.GetSellCorpName();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public static void SetSellCorpName(string sellCorpName)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetSellCorpName(sellCorpName);
                info.Save();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + ex.ToString());
            }
        }

        #endregion
        #region 价格管理的开启密码
        public static string GetPricePassword()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // The stored value passes through EncryptHelper.RMDecryption before it is
                // returned, matching SetPricePassword, which stores only the RMEncryption result.
                // A failure in either step yields null.
                return EncryptHelper.RMDecryption(info.GetPricePassord());
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetselfAssistMaterial()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public static void SetPricePassword(string pricePassword)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // Saves immediately after storing the transformed value.
                info.SetPricePassword(EncryptHelper.RMEncryption(pricePassword));
                info.Save();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetPricePassword()配置文件出问题:" + ex.ToString());
            }
        }

        #endregion

        #region 声明

        public static string GetDeclare()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                return info.GetDeclare();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetDeclare()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public static void SetDeclare(string declare)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetDeclare(declare);
                // Saved right away, like SetSellCorpName and SetPricePassword.
                info.Save();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetDeclare()配置文件出问题:" + ex.ToString());
            }
        }
        #endregion

        #region 自用温度需求

        public static ETemperatureNeed GetTempNeed()
        {
            // No try/catch here, so any exception from ConfigInfo reaches the caller; the same
            // holds for GetPowerType.
            ConfigInfo info = ConfigInfo.GetInstance();
            return info.GetTempNeed();
        }
        public static void SetTempNeed(ETemperatureNeed tempNeed)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // No Save call is made here. The same holds for SetPowerType, the area setters,
                // SetShowOptionOrNot, SetByExperienceOrNot, SetCustomUnitBurthens and
                // SetBallTempByCity.
                info.SetTempNeed(tempNeed);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetTempNeed()配置文件出问题:" + ex.ToString());
            }
        }
        #endregion 自用温度需求

        #region 动力电压制

        public static EPowerType GetPowerType()
        {
            ConfigInfo info = ConfigInfo.GetInstance();
            return info.GetPowerType();
        }
        public static void SetPowerType(EPowerType powerType)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetPowerType(powerType);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetPowerType()配置文件出问题:" + ex.ToString());
            }
        }

        #endregion 动力电压制

        #region 地区城市

        public static string GetAreaProvice()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // Returns null on failure, as GetAreaCity and GetExperenceAreaCity do.
                return info.GetAreaProvice();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetAreaProvice()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public static string GetAreaCity()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                return info.GetAreaCity();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetAreaCity()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public static void SetAreaProvice(string provName)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetAreaProvice(provName);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetAreaCity()配置文件出问题:" + ex.ToString());
            }
        }
        public static void SetAreaCity(string cityName)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetAreaCity(cityName);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetAreaCity()配置文件出问题:" + ex.ToString());
            }
        }

        /// <summary>
        /// 体验用户工程地区
        /// </summary>
        public static string GetExperenceAreaCity()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                return info.GetExperenceAreaCity();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetExperenceAreaCity()配置文件出问题:" + ex.ToString());
                return null;
            }
        }
        public static void SetExperenceAeaCity(string cityName)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetExperenceAeaCity(cityName);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetExperenceAeaCity()配置文件出问题:" + ex.ToString());
            }
        }

        #endregion 地区城市

        #region 高级选项
        public static bool GetShowOptionOrNot()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                return info.GetShowOptionOrNot();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetShowOptionOrNot()配置文件出问题:" + ex.ToString());
                // Falls back to true on failure, so the option reads as shown when the setting
                // cannot be read.
                return true;
            }
        }
        public static void SetShowOptionOrNot(bool isShowSet)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetShowOptionOrNot(isShowSet);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetShowOptionOrNot()配置文件出问题:" + ex.ToString());
            }
        }
        #endregion 高级选项

        #region 以经验数据为准
        public static bool GetByExperienceOrNot()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                return info.GetByExperienceOrNot();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetByExperienceOrNot()配置文件出问题:" + ex.ToString());
                // Falls back to false on failure.
                return false;
            }
        }
        public static void SetByExperienceOrNot(bool byExperience)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetByExperienceOrNot(byExperience);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetByExperienceOrNot()配置文件出问题:" + ex.ToString());
            }
        }
        #endregion 以经验数据为准
        #region 自定义单元经验负荷
        public static List<CustomUnitBurthen> GetCustomUnitBurthens()
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                return info.GetCustomUnitBurthens();
            }
            catch (Exception ex)
            {
                XmlLogger.Write("GetCustomUnitBurthens()配置文件出问题:" + ex.ToString());
                // Returns null on failure, not an empty list.
                return null;
            }
        }
        public static void SetCustomUnitBurthens(List<CustomUnitBurthen> cubs)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                info.SetCustomUnitBurthens(cubs);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetCustomUnitBurthens()配置文件出问题:" + ex.ToString());
            }
        }

        #endregion 自定义单元经验负荷
        #region 冰蓄冷设计温度
        public static void SetBallTempByCity(string cityName, BallTemperature ballTemp)
        {
            try
            {
                ConfigInfo info = ConfigInfo.GetInstance();
                // Passes both arguments through unchanged.
                info.SetBallTempByCity(cityName, ballTemp);
            }
            catch (Exception ex)
            {
                XmlLogger.Write("SetBallTempByCity()配置文件出问题:" + ex.ToString());
            }
        }
        #endregion 冰蓄冷设计温度
    }
}
