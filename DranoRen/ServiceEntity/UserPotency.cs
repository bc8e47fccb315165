using System.Runtime.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 用户权限，新建时全部为 false
    /// </summary>
    [DataContract]
    public class UserPotency
    {
        /// <summary>
        /// 价格/材料管理
        /// </summary>
        [DataMember]
        public bool CanUsingPrice { get; set; }

        /// <summary>
        /// 查看部件图片
        /// </summary>
        [DataMember]
        public bool CanSeePartImage { get; set; }

        /// <summary>
        /// 下载导出文件
        /// </summary>
        [DataMember]
        public bool CanDownloadExportFile { get; set; }

        /// <summary>
        /// 审核模板工程
        /// </summary>
        [DataMember]
        public bool CanCheckupTempletProject { get; set; }

        /// <summary>
        /// 审核模板房间
        /// </summary>
        [DataMember]
        public bool CanCheckupTempletRoom { get; set; }
    }
}
