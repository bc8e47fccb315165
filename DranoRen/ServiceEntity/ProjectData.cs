using System;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// Being a struct, copies are independent, and unset strings are null while numbers default to
    /// zero.
    /// </summary>
    public struct ProjectData
    {
        public string UserName;    // 工程师登录用户名
        public int CompanyID;   // 公司编号
        public string ProjectName;    // 工程名称
        public string ServerProjectName;   // 服务器工程名称
        public DateTime CreatedTime;  // 工程创建日期
        public string Street; // 所在街道
        public string Garden; // 所在小区
        public string Building; // 楼栋号
        public string RoomNum; // 楼号
        public string OwnerName; // 业主姓名
        public string OwnerTel; // 业主电话
        public string OwnerAddress; // 业主地址
        public string OwnerEmail; // 业主Email
        public string SellerName; // 销售人员姓名
        public string SellerTel; // 销售人员电话
        public string ArchStyle; // 建筑格式
        public string LieCity; // 被照射地城市
        public string LieProvice; // 被照射地省份
        /// <summary>
        /// These int fields hold enum values, so the numbers must match the enum definitions on
        /// both sides.
        /// </summary>
        public int ETemperatureNeed; // 热水用电量需求--使用ENUM定义
        public int EPowerType; // 居装修定义--使用ENUM定义
        public int Generation; // 热水终端类型
        public int Corner; // 层高
        public float SyncIndex; // 工程同步指数
        public string Corporation; // 生产公司
        public string CorpDeclare; // 企业说明
        /// <summary>
        /// Zero means every item is synced, and any positive count means items are still pending.
        /// </summary>
        public int UndoNum; // 未同步数量，0代表同步完成。
        public Boolean IsDrawProject; // 是否是绘图工程
        public int FloorCount; // 楼层数
        public int CheckStatus; // 方案审核状态
        public int ShowCondition; // 是否显示在查询列表中。
        public int ProjectGood; // 优质工程标识
        public int GoodCount; // 优质工程数量
        public float TotalPrice; // 系统总价
        public double Area; // 使用面积(平方米)
        public string RoomCount; // 站间数量
        public float SubPrice; // 材料总体
    }
}
