namespace IxdaRa
{
    /// <summary>
    /// 自定义单元经验负荷（保存在配置文件中，见 ReserveInfo.ConfigInfoManager）
    /// </summary>
    public class CustomUnitBurthen
    {
        public CustomUnitBurthen()
        { }
    }
}
