namespace VALVAFEN.Common
{
    /// <summary>
    /// 地域，值与 LocalSetting.SettingPar.AREA（Area_ID）相同
    /// </summary>
    public enum LocalArea
    {
        /// <summary>
        /// 北美
        /// </summary>
        NorthAmerican = 2
    }
}
