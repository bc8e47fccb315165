// Part of the ServerFace stand-in (see Program.cs): the operations of IServerFace, each working on
// the data in DataStore. Calls run one at a time (one service instance, ConcurrencyMode.Single).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using DranoRen.ServiceEntity;
using DranoRen.WCFContract;

namespace ServerFace
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class FaceService : IServerFace
    {
        private DataStore store;

        public FaceService(DataStore store)
        {
            this.store = store;
        }

        #region 公用

        /// <summary>
        /// 用户记录；没有该用户时给一个只有用户名的空记录
        /// </summary>
        private UserRecord Person(string userName)
        {
            return store.FindUser(userName) ?? new UserRecord { UserName = userName };
        }

        /// <summary>
        /// 新建表（各列为文本；表必须有名字才能序列化）
        /// </summary>
        private static DataTable NewTable(string name, params string[] columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            return table;
        }

        private static void AddRow(DataTable table, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i] is DateTime ? TimeText((DateTime)values[i]) : Convert.ToString(values[i]);
            }
            table.Rows.Add(values);
        }

        private static string TimeText(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion 公用

        #region 登录/用户

        public bool CheckUserPassword(string userName, string password)
        {
            UserRecord user = store.FindUser(userName);
            return user != null && user.Password == password;
        }

        public Dictionary<string, object> GetUserInfo(string userName)
        {
            UserRecord user = store.FindUser(userName);
            if (user == null)
            {
                return null;
            }
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic["RegisteredNum"] = user.RegisteredNum ?? "";
            dic["states"] = user.States ?? "";
            dic["RecordTime"] = user.RecordTime ?? "";
            dic["PeopleName"] = user.PeopleName ?? "";
            dic["TelephoneNum"] = user.TelephoneNum ?? "";
            dic["Email"] = user.Email ?? "";
            dic["CompanyAddress"] = user.CompanyAddress ?? "";
            dic["Dealer"] = user.Dealer ?? "";
            return dic;
        }

        /// <summary>
        /// 记下并返回本次登录时间（服务器时间）
        /// </summary>
        public DateTime GetUserLogTime(string userName, CallerUser caller)
        {
            DateTime now = DateTime.Now;
            UserRecord user = store.FindUser(userName);
            if (user != null)
            {
                user.LogTime = now;
                store.Save();
            }
            return now;
        }

        public string GetUserCompany(string userName)
        {
            UserRecord user = store.FindUser(userName);
            return user == null ? null : user.CompanyName;
        }

        public UserPotency GetUserPotency(string userName)
        {
            UserRecord user = store.FindUser(userName);
            return user == null ? null : user.Potency;
        }

        public bool UpdateUserInfo(string userName, string peopleName, string telephoneNum, string email)
        {
            return Change(userName, p =>
            {
                p.PeopleName = peopleName;
                p.TelephoneNum = telephoneNum;
                p.Email = email;
            });
        }

        public bool UpdateUserState(string userName, int activeState)
        {
            return Change(userName, p => p.ActiveState = activeState);
        }

        public bool UpdateSoftwareInfo(string userName, string version, string registeredNum, string localIP)
        {
            return Change(userName, p =>
            {
                p.Version = version;
                p.RegCode = registeredNum;
                p.LocalIP = localIP;
            });
        }

        public bool UpdateSoftwareInfoForIPAddr(string userName, string ipLocation)
        {
            return Change(userName, p => p.IPLocation = ipLocation);
        }

        /// <summary>
        /// 修改一个用户的记录并保存；没有该用户时返回 false
        /// </summary>
        private bool Change(string userName, Action<UserRecord> change)
        {
            UserRecord user = store.FindUser(userName);
            if (user == null)
            {
                return false;
            }
            change(user);
            store.Save();
            return true;
        }

        #endregion 登录/用户

        #region 密码/注册

        public bool UpdateUserPassword(string userName, string newPassword)
        {
            return Change(userName, p => p.Password = newPassword);
        }

        /// <summary>
        /// 注册新用户（权限全部为 false）；用户名已存在时返回 false
        /// </summary>
        public bool InsertIntoUserTable(string userName, string password)
        {
            if (string.IsNullOrWhiteSpace(userName) || store.FindUser(userName) != null)
            {
                return false;
            }
            UserRecord user = new UserRecord { UserName = userName, Password = password };
            user.PriceUpdateTime = user.MaterialsUpdateTime = DateTime.Now;
            store.Users.Add(user);
            store.Save();
            return true;
        }

        public bool UpdateUserRegGUID(string userName, string machineGuid)
        {
            return Change(userName, p => p.RegisteredNum = machineGuid);
        }

        #endregion 密码/注册

        #region 小组/消息

        /// <summary>
        /// 发给 User[0] 的某类消息。列：NewsID, UserName(发送人), PeopleName, Job, NewsContent, AddTime
        /// </summary>
        private ServiceData SearchNews(ServiceData data, int kind)
        {
            DataTable table = NewTable("GroupNews", "NewsID", "UserName", "PeopleName", "Job", "NewsContent", "AddTime");
            foreach (NewsRecord news in store.News.Where(p => p.Kind == kind && p.ToUser == data.User[0]))
            {
                UserRecord from = Person(news.FromUser);
                AddRow(table, news.NewsID, from.UserName, from.PeopleName, from.Job, news.NewsContent, news.AddTime);
            }
            data.Table = table;
            return data;
        }

        private int AddNews(int kind, string fromUser, string toUser, string content)
        {
            NewsRecord news = new NewsRecord { NewsID = store.NewID(), Kind = kind, FromUser = fromUser, ToUser = toUser, NewsContent = content, AddTime = DateTime.Now };
            store.News.Add(news);
            store.Save();
            return news.NewsID;
        }

        /// <summary>
        /// 组员 sale 离开组长 director 的小组，并给对方留一条消息
        /// </summary>
        private bool LeaveGroup(string director, string sale, int kind, string fromUser, string toUser, string format)
        {
            if (store.Groups.RemoveAll(p => p.DirectorUserName == director && p.SaleUserName == sale) < 1)
            {
                return false;
            }
            AddNews(kind, fromUser, toUser, string.Format(format, fromUser, Person(fromUser).PeopleName));
            return true;
        }

        /// <summary>
        /// 申请加入分组（发给我的加入消息）
        /// </summary>
        public ServiceData SearchGroupNewsOfUser(ServiceData data)
        {
            return SearchNews(data, 1);
        }

        /// <summary>
        /// 退出我的分组的消息
        /// </summary>
        public ServiceData SearchExitGroupNewsOfUser(ServiceData data)
        {
            return SearchNews(data, 2);
        }

        /// <summary>
        /// 我被移出分组的消息
        /// </summary>
        public ServiceData SearchDeleteGroupNewsOfUser(ServiceData data)
        {
            return SearchNews(data, 3);
        }

        /// <summary>
        /// 我的小组的组员
        /// </summary>
        public ServiceData SearchMyGroupOfUser(ServiceData data)
        {
            DataTable table = NewTable("MyGroup", "SaleUserName", "SalePeopleName", "SaleJob", "AddTime");
            foreach (GroupRecord group in store.Groups.Where(p => p.DirectorUserName == data.User[0]))
            {
                UserRecord sale = Person(group.SaleUserName);
                AddRow(table, sale.UserName, sale.PeopleName, sale.Job, group.AddTime);
            }
            data.Table = table;
            return data;
        }

        /// <summary>
        /// 我所在小组的组长
        /// </summary>
        public ServiceData SearchMyDirectorUserOfUser(ServiceData data)
        {
            DataTable table = NewTable("MyDirector", "DirectorUserName", "DirectorPeopleName", "DirectorJob", "AddTime");
            foreach (GroupRecord group in store.Groups.Where(p => p.SaleUserName == data.User[0]))
            {
                UserRecord director = Person(group.DirectorUserName);
                AddRow(table, director.UserName, director.PeopleName, director.Job, group.AddTime);
            }
            data.Table = table;
            return data;
        }

        /// <summary>
        /// User = [组长, 我]：我退出组长的小组
        /// </summary>
        public ServiceData ExitMyGroupOfUser(ServiceData data)
        {
            data.bSign = LeaveGroup(data.User[0], data.User[1], 2, data.User[1], data.User[0], "{0}({1})退出了你的小组");
            return data;
        }

        /// <summary>
        /// User = [我, 组员]：把组员移出我的小组
        /// </summary>
        public ServiceData ExitGroupOfUser(ServiceData data)
        {
            data.bSign = LeaveGroup(data.User[0], data.User[1], 3, data.User[0], data.User[1], "{0}({1})把你移出了小组");
            return data;
        }

        /// <summary>
        /// User = [我, 查找文字]：账号或姓名含该文字的用户，账号完全相同的排在最前
        /// </summary>
        public ServiceData SearchPeopleOfUser(ServiceData data)
        {
            string text = data.User[1] ?? "";
            DataTable table = NewTable("People", "UserName", "PeopleName", "Job");
            foreach (UserRecord user in store.Users.Where(p => p.UserName.Contains(text) || (p.PeopleName ?? "").Contains(text)).OrderBy(p => p.UserName != text))
            {
                AddRow(table, user.UserName, user.PeopleName, user.Job);
            }
            data.Table = table;
            return data;
        }

        /// <summary>
        /// User = [我, 对方, 消息]：把对方加入我的小组并给他留言。nData：消息号(>0)，-1 已在小组中，0 失败
        /// </summary>
        public ServiceData AddGroupNewsOfUser(ServiceData data)
        {
            string me = data.User[0];
            string target = data.User[1];
            if (store.FindUser(target) == null || target == me)
            {
                data.nData = 0;
            }
            else if (store.Groups.Exists(p => p.DirectorUserName == me && p.SaleUserName == target))
            {
                data.nData = -1;
            }
            else
            {
                store.Groups.Add(new GroupRecord { DirectorUserName = me, SaleUserName = target, AddTime = DateTime.Now });
                data.nData = AddNews(1, me, target, data.User[2]);
            }
            return data;
        }

        #endregion 小组/消息

        #region 订单

        private static DataTable OrderTable(IEnumerable<OrderRecord> orders)
        {
            DataTable table = NewTable("Orders", "OrderID", "OrderTitle", "UserName", "UpdateTime", "TotalPrice", "OrderState", "OwnerName", "OwnerAddress", "OwnerEmail", "Remarks");
            foreach (OrderRecord o in orders)
            {
                AddRow(table, o.OrderID, o.OrderTitle, o.UserName, o.UpdateTime, o.TotalPrice, o.OrderState, o.OwnerName, o.OwnerAddress, o.OwnerEmail, o.Remarks);
            }
            return table;
        }

        /// <summary>
        /// 别人的订单中我能看到的：同一公司的用户或我小组的组员的订单
        /// </summary>
        private bool IsShared(OrderRecord order, string me)
        {
            string company = Person(me).CompanyName;
            return order.UserName != me
                && ((!string.IsNullOrEmpty(company) && Person(order.UserName).CompanyName == company)
                    || store.Groups.Exists(p => p.DirectorUserName == me && p.SaleUserName == order.UserName));
        }

        public ServiceData SearchOrdersAllOfUser(ServiceData data)
        {
            data.Table = OrderTable(store.Orders.Where(p => IsShared(p, data.User[0])));
            return data;
        }

        public ServiceData SearchMyOrdersOfUser(ServiceData data)
        {
            data.Table = OrderTable(store.Orders.Where(p => p.UserName == data.User[0]));
            return data;
        }

        /// <summary>
        /// User = [订单名称中的文字, 我]
        /// </summary>
        public ServiceData SearchOrders(ServiceData data)
        {
            string text = data.User[0] ?? "";
            string me = data.User[1];
            data.Table = OrderTable(store.Orders.Where(p => (p.UserName == me || IsShared(p, me)) && (p.OrderTitle ?? "").Contains(text)));
            return data;
        }

        /// <summary>
        /// nData = 订单号，User = [名称, 状态, 备注]
        /// </summary>
        public ServiceData UpdateOrderOfUser(ServiceData data)
        {
            OrderRecord order = store.Orders.Find(p => p.OrderID == data.nData);
            if (order != null)
            {
                order.OrderTitle = data.User[0];
                order.OrderState = data.User[1];
                order.Remarks = data.User[2];
                order.UpdateTime = DateTime.Now;
                store.Save();
            }
            data.bSign = order != null;
            return data;
        }

        public ServiceData DeleteOrderOfUser(ServiceData data)
        {
            data.bSign = store.Orders.RemoveAll(p => p.OrderID == data.nData) > 0;
            store.Save();
            return data;
        }

        public ServiceData SearchOrderStateOfAllUser(ServiceData data)
        {
            data.sListData = new List<string>(store.OrderStates);
            return data;
        }

        public ServiceData SearchOrderStateOfCompanyUser(ServiceData data)
        {
            List<string> states;
            store.CompanyOrderStates.TryGetValue(Person(data.User[0]).CompanyName ?? "", out states);
            data.sListData = new List<string>(states ?? new List<string>());
            return data;
        }

        #endregion 订单

        #region 样板工程/文件

        private string FilePath(FileRecord record)
        {
            return Path.Combine(store.Folder, record.FileFolder, record.FileGUID + record.Extension);
        }

        /// <summary>
        /// 上传的全部工程文件
        /// </summary>
        public ServiceData GetlistBooklist(ServiceData data)
        {
            DataTable table = NewTable("Booklist", "ProjectName", "UserName", "CreatedTime", "UploadTime", "DownloadCount", "ProjectGUID");
            foreach (FileRecord file in store.Files)
            {
                AddRow(table, file.ProjectName, file.UserName, file.CreatedTime, file.UploadTime, file.DownloadCount, file.FileGUID);
            }
            data.Table = table;
            return data;
        }

        /// <summary>
        /// 按 FileGUID 取回上传的文件，下载次数加 1
        /// </summary>
        public DownloadFileData DownloadFile(DownloadFileData file)
        {
            FileRecord record = store.Files.Find(p => p.FileGUID == file.FileGUID);
            if (record == null)
            {
                throw new FaultException("服务器上没有该文件: " + file.FileGUID);
            }
            record.DownloadCount++;
            store.Save();

            DownloadFileData result = new DownloadFileData();
            result.FileGUID = record.FileGUID;
            result.Extension = record.Extension;
            result.FileData = new MemoryStream(File.ReadAllBytes(FilePath(record)));
            return result;
        }

        /// <summary>
        /// 保存上传的文件，记下 DataXML 中的工程信息；上传的方案同时作为该用户的一个订单
        /// </summary>
        public void UploadFile(UploadFileData file)
        {
            ProjectData project = new ProjectData();
            if (!string.IsNullOrEmpty(file.DataXML))
            {
                project = (ProjectData)new XmlSerializer(typeof(ProjectData)).Deserialize(new StringReader(file.DataXML));
            }

            FileRecord record = new FileRecord();
            record.ID = store.NewID();
            record.FileGUID = Guid.NewGuid().ToString();
            record.FileFolder = Path.GetFileName(file.FileFolder ?? "");
            record.Extension = Path.GetFileName(file.Extension ?? "");
            record.DataXML = file.DataXML;
            record.UserName = project.UserName;
            record.ProjectName = project.ProjectName;
            record.CreatedTime = project.CreatedTime;
            record.UploadTime = DateTime.Now;
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath(record)));
            using (FileStream fs = File.Create(FilePath(record)))
            {
                file.FileData.CopyTo(fs);
            }
            store.Files.Add(record);

            OrderRecord order = new OrderRecord();
            order.OrderID = store.NewID();
            order.OrderTitle = project.ProjectName;
            order.UserName = project.UserName;
            order.UpdateTime = record.UploadTime;
            order.TotalPrice = project.TotalPrice;
            order.OrderState = store.OrderStates.Count > 0 ? store.OrderStates[0] : "";
            order.OwnerName = project.OwnerName;
            order.OwnerAddress = project.OwnerAddress;
            order.OwnerEmail = project.OwnerEmail;
            store.Orders.Add(order);
            store.Save();
        }

        #endregion 样板工程/文件

        #region 问题反馈

        private QuestionRecord FindQuestion(string userName, string title)
        {
            return store.Questions.FindLast(p => p.UserName == userName && p.Title == title);
        }

        public bool SendUserQuestions(string userName, string title, string content)
        {
            if (string.IsNullOrWhiteSpace(title))
            {
                return false;
            }
            store.Questions.Add(new QuestionRecord { UserName = userName, Title = title, Content = content, AddTime = DateTime.Now });
            store.Save();
            return true;
        }

        /// <summary>
        /// 用户名、标题、内容、提交时间；没有该问题时为 null
        /// </summary>
        public string[] GetUserQuestion(string userName, string title)
        {
            QuestionRecord q = FindQuestion(userName, title);
            return q == null ? null : new string[] { q.UserName, q.Title, q.Content, TimeText(q.AddTime) };
        }

        /// <summary>
        /// User = [用户, 标题] → User = [答复人, 标题, 答复内容, 答复时间]；尚未答复时为 null
        /// </summary>
        public ServiceData GetHFpeopleQuestion(ServiceData data)
        {
            QuestionRecord q = FindQuestion(data.User[0], data.User[1]);
            if (q == null || string.IsNullOrEmpty(q.ReplyContent))
            {
                return null;
            }
            data.User = new string[] { q.Replier, q.Title, q.ReplyContent, TimeText(q.ReplyTime) };
            return data;
        }

        /// <summary>
        /// 用户提过的问题标题，按提交先后
        /// </summary>
        public List<string> GetUserQuestionTopics(string userName)
        {
            return store.Questions.Where(p => p.UserName == userName).Select(p => p.Title).ToList();
        }

        #endregion 问题反馈

        #region 图片

        /// <summary>
        /// 图片放在 <data>/Images 下，文件内容就是发给客户端的字节（客户端缓存 .abc 的同样格式）；没有时为 null
        /// </summary>
        private byte[] ReadImage(string fileName)
        {
            string path = Path.Combine(store.Folder, "Images", Path.GetFileName(fileName));
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// 图片文件 <产品>_<子系列>_<图片种类>.abc
        /// </summary>
        public byte[] GetImageBySerial(string productName, string subSerial, string imageKind)
        {
            return ReadImage(string.Format("{0}_{1}_{2}.abc", productName, subSerial, imageKind));
        }

        /// <summary>
        /// 图片文件 <产品>_<型号>.abc
        /// </summary>
        public byte[] GetImageByModel(string productName, string model)
        {
            return ReadImage(string.Format("{0}_{1}.abc", productName, model));
        }

        #endregion 图片

        #region 价格/更新时间

        public DateTime GetUserUpdatePriceTime(string userName)
        {
            return Person(userName).PriceUpdateTime;
        }

        public DateTime GetMaterialsUpdateTime(string userName)
        {
            return Person(userName).MaterialsUpdateTime;
        }

        #endregion 价格/更新时间

        #region 工程上传/下载

        private int AddObject(string kind, Dictionary<string, object> data)
        {
            if (data == null)
            {
                return 0;
            }
            ObjectRecord record = new ObjectRecord { ID = store.NewID(), Kind = kind, Data = data };
            store.Objects.Add(record);
            store.Save();
            return record.ID;
        }

        private Dictionary<string, object> GetObject(string kind, int id)
        {
            ObjectRecord record = store.Objects.Find(p => p.Kind == kind && p.ID == id);
            return record == null ? null : record.Data;
        }

        /// <summary>
        /// 按上传先后，最多 count 个 kind 对象的 ID，其字段与 keyValues（键, 值, 键, 值...）相同
        /// </summary>
        private int[] FindObjects(string kind, int count, params object[] keyValues)
        {
            List<int> ids = new List<int>();
            foreach (ObjectRecord record in store.Objects)
            {
                if (ids.Count >= count)
                {
                    break;
                }
                bool match = record.Kind == kind;
                for (int i = 0; match && i < keyValues.Length; i += 2)
                {
                    object value;
                    match = record.Data.TryGetValue((string)keyValues[i], out value) && Equals(value, keyValues[i + 1]);
                }
                if (match)
                {
                    ids.Add(record.ID);
                }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// 上传的工程文件的 ID；没有时为 -1
        /// </summary>
        public int SearchOneProject(string userName, string projectName)
        {
            FileRecord file = store.Files.FindLast(p => p.UserName == userName && p.ProjectName == projectName);
            return file == null ? -1 : file.ID;
        }

        public int[] SearchFloors(int count, int projectID)
        {
            return FindObjects("Floor", count, "ParentProjectID", projectID);
        }

        /// <summary>
        /// ObjectDictData = 楼层字段 → nData = 新楼层 ID
        /// </summary>
        public ServiceData UploadCheckeOneFloor(ServiceData data)
        {
            data.nData = AddObject("Floor", data.ObjectDictData);
            return data;
        }

        public Dictionary<string, object> DownloadOneFloor(int floorID)
        {
            return GetObject("Floor", floorID);
        }

        public int[] SearchRooms(int count, int floorID, int projectID)
        {
            return FindObjects("Room", count, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneRoom(Dictionary<string, object> room)
        {
            return AddObject("Room", room);
        }

        public Dictionary<string, object> DownloadOneRoom(int id)
        {
            return GetObject("Room", id);
        }

        public int[] SearchDrawBases(int count, int roomID, int floorID, int projectID)
        {
            return FindObjects("DrawBase", count, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneDrawBase(Dictionary<string, object> drawBase)
        {
            return AddObject("DrawBase", drawBase);
        }

        public Dictionary<string, object> DownloadOneDrawBase(int id)
        {
            return GetObject("DrawBase", id);
        }

        public int[] SearchWalls(int count, int roomID, int floorID, int projectID)
        {
            return FindObjects("Wall", count, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneWall(Dictionary<string, object> wall)
        {
            return AddObject("Wall", wall);
        }

        public Dictionary<string, object> DownloadOneWall(int id)
        {
            return GetObject("Wall", id);
        }

        public int[] SearchWindows(int count, int wallID, int roomID, int floorID, int projectID)
        {
            return FindObjects("Window", count, "ParentWallID", wallID, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneWindow(Dictionary<string, object> window)
        {
            return AddObject("Window", window);
        }

        public Dictionary<string, object> DownloadOneWindow(int id)
        {
            return GetObject("Window", id);
        }

        public int[] SearchDoors(int count, int wallID, int roomID, int floorID, int projectID)
        {
            return FindObjects("Door", count, "ParentWallID", wallID, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneDoor(Dictionary<string, object> door)
        {
            return AddObject("Door", door);
        }

        public Dictionary<string, object> DownloadOneDoor(int id)
        {
            return GetObject("Door", id);
        }

        public int[] SearchIndoorACs(int count, int roomID, int floorID, int projectID)
        {
            return FindObjects("IndoorAC", count, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneIndoorAC(Dictionary<string, object> indoorAC)
        {
            return AddObject("IndoorAC", indoorAC);
        }

        public Dictionary<string, object> DownloadOneIndoorAC(int id)
        {
            return GetObject("IndoorAC", id);
        }

        public int[] SearchOutdoorACs(int count, int roomID, int floorID, int projectID)
        {
            return FindObjects("OutdoorAC", count, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneOutdoorAC(Dictionary<string, object> outdoorAC)
        {
            return AddObject("OutdoorAC", outdoorAC);
        }

        public Dictionary<string, object> DownloadOneOutdoorAC(int id)
        {
            return GetObject("OutdoorAC", id);
        }

        public int[] SearchBranchs(int count, int roomID, int floorID, int projectID)
        {
            return FindObjects("Branch", count, "ParentRoomID", roomID, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneBranch(Dictionary<string, object> branch)
        {
            return AddObject("Branch", branch);
        }

        public Dictionary<string, object> DownloadOneBranch(int id)
        {
            return GetObject("Branch", id);
        }

        public int[] SearchConnectLines(int count, int floorID, int projectID)
        {
            return FindObjects("ConnectLine", count, "ParentFloorID", floorID, "ParentProjectID", projectID);
        }

        public int UploadOneConnectLine(Dictionary<string, object> connectLine)
        {
            return AddObject("ConnectLine", connectLine);
        }

        public Dictionary<string, object> DownloadOneConnectLine(int id)
        {
            return GetObject("ConnectLine", id);
        }

        public int[] SearchConnectPoints(int count, int parentUnitID, int floorID, int projectID, bool isODACPoint, bool isIDACPoint, bool isBranchPoint)
        {
            return FindObjects("ConnectPoint", count, "ParentUnitID", parentUnitID, "ParentFloorID", floorID, "ParentProjectID", projectID,
                "IsODACPoint", isODACPoint, "IsIDACPoint", isIDACPoint, "IsBranchPoint", isBranchPoint);
        }

        public int UploadOneConnectPoint(Dictionary<string, object> connectPoint)
        {
            return AddObject("ConnectPoint", connectPoint);
        }

        public Dictionary<string, object> DownloadOneConnectPoint(int id)
        {
            return GetObject("ConnectPoint", id);
        }

        #endregion 工程上传/下载
    }
}
