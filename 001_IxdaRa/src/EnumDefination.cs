using System;

namespace IxdaRa
{
    public enum EUnitType { Normal = 0, Wind = 1 };//室内机类型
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
        ThreePhase380 = 1 };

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
    public enum ETemperatureNeed { No = 0, Cool = 1, SubHeat = 2, Heat = 4, FloorHeat = 8, HeatWater = 16 };//温度需求类型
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
        AllWind = 3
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
