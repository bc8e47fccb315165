using System;

namespace IxdaRa
{
    public enum EUnitType
    {
        Normal = 0,
        Wind = 1,
        /// <summary>
        /// 室内机（参数表中类型 0）
        /// </summary>
        IDUS = 0,
        /// <summary>
        /// 室外机（参数表中类型 1）
        /// </summary>
        ODUS = 1
    };//室内机类型
    public enum EGeneration
    {
        /// <summary>
        /// 第一代
        /// </summary>
        FirstGeneration = 0,
        /// <summary>
        /// 第二代
        /// </summary>
        SecondGeneration = 1
    }
    
    /// <summary>
    /// 电源电压类型：220V 单相; 380V 三相
    /// </summary>
    public enum EPowerType { 
        /// <summary>
        /// 220V电源
        /// </summary>
        SinglePhase220 = 0, 
        /// <summary>
        /// 380V电源
        /// </summary>
        ThreePhase380 = 1,
        /// <summary>
        /// 220V（上传工程时记为 220）
        /// </summary>
        P_220 = 2,
        /// <summary>
        /// 380V（上传工程时记为 380）
        /// </summary>
        P_380 = 3,
        /// <summary>
        /// 常规供电
        /// </summary>
        PowerNormal = 4 };

    /// <summary>
    /// 电源形式：AC交流电; DC直流电; ACDC 交直流电
    /// </summary>
    public enum EPowerCurtType
    {
        /// <summary>
        /// 直流电源
        /// </summary>
        EPowerDC = 0,
        /// <summary>
        /// 交流电源
        /// </summary>
        EPowerAC = 1,
        /// <summary>
        /// 交直流电源
        /// </summary>
        EPowerACDC = 3
    }


    /// <summary>
    /// Flags: directions combine by bitwise OR, e.g. East | South = 5; No is the empty set.
    /// </summary>
    [Flags]
    public enum EDirection { No = 0, East = 1, West = 2, South = 4, North = 8 };
    /// <summary>
    /// Flags: needs combine, e.g. Cool | Heat = 5.
    /// </summary>
    [Flags]
    public enum ETemperatureNeed
    {
        No = 0, Cool = 1, SubHeat = 2, Heat = 4, FloorHeat = 8, HeatWater = 16,
        /// <summary>
        /// 冷暖
        /// </summary>
        Warm_Cool = 32,
        /// <summary>
        /// 制热
        /// </summary>
        Warm = 64,
        /// <summary>
        /// 冷冻
        /// </summary>
        Freeze = 128,
        /// <summary>
        /// 单热水
        /// </summary>
        Single_Hot_Water = 256,
        /// <summary>
        /// 单冷水
        /// </summary>
        Single_Cold_Water = 512,
        /// <summary>
        /// 制冷（新工程的缺省值）
        /// </summary>
        Cooling = 1024
    };//温度需求类型
    public enum EUnitContainType
    {
        /// <summary>
        /// 不包含
        /// </summary>
        None = 0,
        /// <summary>
        /// 包含全部普通
        /// </summary>
        AllNormal = 1,
        /// <summary>
        /// 包含普通机+风
        /// </summary>
        NormalAndWind = 2,
        /// <summary>
        /// 包含全部风
        /// </summary>
        AllWind = 3,
        /// <summary>
        /// 只有普通室内机（同 AllNormal）
        /// </summary>
        NoWindIDUSOnlyExist = 1,
        /// <summary>
        /// 普通室内机和新风机都有（同 NormalAndWind）
        /// </summary>
        WindAndNoWindIDUSExist = 2,
        /// <summary>
        /// 只有新风机（同 AllWind）
        /// </summary>
        WindIDUSOnlyExist = 3,
        /// <summary>
        /// 室内机（同 AllNormal）
        /// </summary>
        IDUS = 1,
        /// <summary>
        /// CAU
        /// </summary>
        CAU = 4,
        /// <summary>
        /// HEX
        /// </summary>
        HEX = 5
    };
    /// <summary>
    /// 辅机的供电方式
    /// </summary>
    public enum EPowerAssistType { 
        /// <summary>
        /// 无辅机
        /// </summary>
        EPowerWithNoAssist = 0, 
        /// <summary>
        /// 一个辅机
        /// </summary>
        EPowerWithAssist = 1 ,
        /// <summary>
        /// 两个辅机
        /// </summary>
        EPowerWithTwoAssist = 3
    };
    /// <summary>
    /// 各错误类型（枚举）
    /// </summary>
    public enum ErrorLevel
    {
        /// <summary>
        /// 无内机
        /// </summary>
        无内机,
        /// <summary>
        /// 无外机
        /// </summary>
        无外机,
        /// <summary>
        /// 外机能力不足
        /// </summary>
        外机能力不足, 
        /// <summary>
        /// 外机能力过大
        /// </summary>
        外机能力过大,
        /// <summary>
        /// 能力需求为零
        /// </summary>
        能力需求为零,
        /// <summary>
        /// 无房间
        /// </summary>
        无房间, 
        /// <summary>
        /// 待加
        /// </summary>
        待加,
        /// <summary>
        /// 分歧管分路不均
        /// </summary>
        分歧管分路不均, 
        /// <summary>
        /// 无分歧管
        /// </summary>
        无分歧管, 
        /// <summary>
        /// 无气管
        /// </summary>
        无气管, 
        /// <summary>
        /// 无液管
        /// </summary>
        无液管
    }
}
