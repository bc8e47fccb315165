/*
 * Describes one uploaded or downloaded project as a WCF data contract: who made it, the owner's
 * contact and location details, the seller, system settings and totals. Every property is a
 * DataMember, so a property added without the attribute would stay on the sender's side and never
 * reach the other end.
 */
using System;
using System.Runtime.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 上传/下载的工程信息
    /// </summary>
    [DataContract]
    public class UserProject
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string ProjectName { get; set; }
        /// <summary>
        /// ProjectCreatedTime is a non-nullable DateTime, so an unset value serializes as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime ProjectCreatedTime { get; set; }
        [DataMember]
        public string OwnerName { get; set; }
        [DataMember]
        public string OwnerTel { get; set; }
        [DataMember]
        public string OwnerAddress { get; set; }
        [DataMember]
        public string OwnerStreet { get; set; }
        [DataMember]
        public string OwnerGarden { get; set; }
        [DataMember]
        public string OwnerBuilding { get; set; }
        [DataMember]
        public string OwnerRoomNum { get; set; }
        [DataMember]
        public string OwnerEmail { get; set; }
        [DataMember]
        public string SellerName { get; set; }
        [DataMember]
        public string SellerTel { get; set; }
        /// <summary>
        /// 温度需求（ETemperatureNeed 的值）
        /// </summary>
        [DataMember]
        public int ETemperatureNeed { get; set; }
        /// <summary>
        /// 电源电压：220 或 380
        /// </summary>
        [DataMember]
        public int EPowerType { get; set; }
        [DataMember]
        public int Generation { get; set; }
        [DataMember]
        public int Corner { get; set; }
        [DataMember]
        public float SyncIndex { get; set; }
        [DataMember]
        public string Corporation { get; set; }
        [DataMember]
        public string CorpDeclare { get; set; }
        /// <summary>
        /// Like the other value-type members, IsDrawProject falls back to its default, false, when
        /// the sender never sets it.
        /// </summary>
        [DataMember]
        public bool IsDrawProject { get; set; }
        [DataMember]
        public double Area { get; set; }
        /// <summary>
        /// RoomCount is text rather than a number, unlike FloorCount, so a caller that needs
        /// arithmetic has to parse it first.
        /// </summary>
        [DataMember]
        public string RoomCount { get; set; }
        /// <summary>
        /// TotalPrice and SubPrice are float, so amounts keep only about seven significant digits.
        /// </summary>
        [DataMember]
        public float TotalPrice { get; set; }
        [DataMember]
        public float SubPrice { get; set; }
        [DataMember]
        public int FloorCount { get; set; }
    }
}
