// Part of the ServerFace stand-in (see Program.cs): the server's data, kept in memory and saved to
// <data folder>/store.xml with DataContractSerializer after every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using DranoRen.ServiceEntity;

namespace ServerFace
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserRecord
    {
        public string UserName;
        public string Password;
        public string CompanyName = "";
        public string PeopleName = "";
        public string TelephoneNum = "";
        public string Email = "";
        public string CompanyAddress = "";
        public string Dealer = "";
        public string Job = "";
        /// <summary>
        /// 账户状态："0" 为可用，其他为停用
        /// </summary>
        public string States = "0";
        /// <summary>
        /// 绑定的机器码，空为尚未绑定
        /// </summary>
        public string RegisteredNum = "";
        /// <summary>
        /// 账户到期时间，空为未设定
        /// </summary>
        public string RecordTime = "";
        public UserPotency Potency = new UserPotency();
        /// <summary>
        /// 在线状态（EnumUserActiveState 的值）
        /// </summary>
        public int ActiveState;
        public DateTime LogTime;
        public string Version = "";
        public string RegCode = "";
        public string LocalIP = "";
        public string IPLocation = "";
        public DateTime PriceUpdateTime;
        public DateTime MaterialsUpdateTime;
    }

    /// <summary>
    /// 小组关系：组长 Director，组员 Sale
    /// </summary>
    public class GroupRecord
    {
        public string DirectorUserName;
        public string SaleUserName;
        public DateTime AddTime;
    }

    /// <summary>
    /// 小组消息：Kind 1 加入，2 退出，3 被删除；发给 ToUser
    /// </summary>
    public class NewsRecord
    {
        public int NewsID;
        public int Kind;
        public string FromUser;
        public string ToUser;
        public string NewsContent;
        public DateTime AddTime;
    }

    public class OrderRecord
    {
        public int OrderID;
        public string OrderTitle;
        public string UserName;
        public DateTime UpdateTime;
        public float TotalPrice;
        public string OrderState;
        public string OwnerName;
        public string OwnerAddress;
        public string OwnerEmail;
        public string Remarks = "";
    }

    /// <summary>
    /// 问题及答复（答复由服务器方填写）
    /// </summary>
    public class QuestionRecord
    {
        public string UserName;
        public string Title;
        public string Content;
        public DateTime AddTime;
        public string Replier;
        public string ReplyContent;
        public DateTime ReplyTime;
    }

    /// <summary>
    /// 上传的文件（工程），文件本身存为 <data>/<FileFolder>/<FileGUID><Extension>
    /// </summary>
    public class FileRecord
    {
        public int ID;
        public string FileGUID;
        public string FileFolder;
        public string Extension;
        public string DataXML;
        public string UserName;
        public string ProjectName;
        public DateTime CreatedTime;
        public DateTime UploadTime;
        public int DownloadCount;
    }

    /// <summary>
    /// 上传的工程对象（楼层、房间、墙、门窗、室内外机、分歧管、连线、连接点）
    /// </summary>
    public class ObjectRecord
    {
        public int ID;
        public string Kind;
        public Dictionary<string, object> Data;
    }

    public class DataStore
    {
        public int LastID;
        public List<UserRecord> Users = new List<UserRecord>();
        public List<GroupRecord> Groups = new List<GroupRecord>();
        public List<NewsRecord> News = new List<NewsRecord>();
        public List<OrderRecord> Orders = new List<OrderRecord>();
        /// <summary>
        /// 全国通用的订单状态
        /// </summary>
        public List<string> OrderStates = new List<string>();
        /// <summary>
        /// 公司名 → 该公司内部的订单状态
        /// </summary>
        public Dictionary<string, List<string>> CompanyOrderStates = new Dictionary<string, List<string>>();
        public List<QuestionRecord> Questions = new List<QuestionRecord>();
        public List<FileRecord> Files = new List<FileRecord>();
        public List<ObjectRecord> Objects = new List<ObjectRecord>();

        internal string Folder;

        /// <summary>
        /// 读入数据目录中的 store.xml；没有时新建，只有一个用户 test/123 和通用订单状态
        /// </summary>
        public static DataStore Load(string folder)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "store.xml");
            DataStore store;
            if (File.Exists(file))
            {
                using (FileStream fs = File.OpenRead(file))
                {
                    store = (DataStore)new DataContractSerializer(typeof(DataStore)).ReadObject(fs);
                }
                store.Folder = folder;
                return store;
            }

            store = new DataStore();
            store.Folder = folder;
            UserRecord user = new UserRecord();
            user.UserName = "test";
            user.Password = "123";
            user.CompanyName = "演示公司";
            user.PeopleName = "测试用户";
            user.Potency.CanSeePartImage = true;
            user.Potency.CanUsingPrice = true;
            user.Potency.CanDownloadExportFile = true;
            user.Potency.CanCheckupTempletProject = true;
            user.Potency.CanCheckupTempletRoom = true;
            user.PriceUpdateTime = user.MaterialsUpdateTime = DateTime.Now;
            store.Users.Add(user);
            store.OrderStates.AddRange(new string[] { "未处理", "处理中", "已完成" });
            store.Save();
            return store;
        }

        public void Save()
        {
            using (FileStream fs = File.Create(Path.Combine(Folder, "store.xml")))
            {
                new DataContractSerializer(typeof(DataStore)).WriteObject(fs, this);
            }
        }

        public int NewID()
        {
            return ++LastID;
        }

        public UserRecord FindUser(string userName)
        {
            return Users.Find(p => p.UserName == userName);
        }
    }
}
