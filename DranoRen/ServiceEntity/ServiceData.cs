/*
 * Holds the arguments and results of the generic ServiceData operations as one WCF data contract.
 * Every member carries DataMember, so each one is serialized, and any member the sender leaves
 * unset arrives as its default: null, false, 0 or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// 通用的请求/应答数据：请求参数放在 User 等成员中，应答替换请求对象
    /// </summary>
    [DataContract]
    public class ServiceData
    {
        /// <summary>
        /// 字符串参数（用户名、查询条件等）
        /// </summary>
        [DataMember]
        public string[] User { get; set; }

        /// <summary>
        /// 查询结果（返回的表必须有 TableName 才能序列化）
        /// </summary>
        [DataMember]
        public DataTable Table { get; set; }

        /// <summary>
        /// 操作是否成功
        /// </summary>
        [DataMember]
        public bool bSign { get; set; }

        [DataMember]
        public int nData { get; set; }

        [DataMember]
        public string sData { get; set; }

        [DataMember]
        public List<string> sListData { get; set; }

        [DataMember]
        public UserProject userProject { get; set; }

        /// <summary>
        /// 楼层等对象的字段（值为 int、bool、string、float、double）
        /// </summary>
        [DataMember]
        public Dictionary<string, object> ObjectDictData { get; set; }

        /// <summary>
        /// Not nullable, so an unset Time still serializes, as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime Time { get; set; }
    }
}
