/*
 * Declares the WCF service contract the client calls for login and user data, group messages,
 * orders, sample files, feedback, images, update times and the storage of drawn projects. Simple
 * calls take and return primitives, while the generic ones pass a ServiceData in both directions.
 * Projects move piece by piece: Search calls return int arrays for a given set of parent ids, an
 * UploadOne call sends one object's fields as a dictionary and returns an int, and a DownloadOne
 * call fetches one object's dictionary by id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using DranoRen.ServiceEntity;

namespace DranoRen.WCFContract
{
    /// <summary>
    /// 客户端与服务器之间的数据通信接口（basicHttpBinding）
    /// </summary>
    [ServiceContract]
    public interface IServerFace
    {
        #region 登录/用户

        /// <summary>
        /// 检查用户名和密码
        /// </summary>
        [OperationContract]
        bool CheckUserPassword(string userName, string password);

        /// <summary>
        /// 用户信息：RegisteredNum, states, RecordTime, PeopleName, TelephoneNum, Email, CompanyAddress, Dealer
        /// </summary>
        [OperationContract]
        Dictionary<string, object> GetUserInfo(string userName);

        /// <summary>
        /// 用户最近登录时间（服务器时间）
        /// </summary>
        [OperationContract]
        DateTime GetUserLogTime(string userName, CallerUser caller);

        /// <summary>
        /// WCF identifies operations by name, so every method here needs a unique name; overloading
        /// one would require a distinct OperationContract Name.
        /// </summary>
        [OperationContract]
        string GetUserCompany(string userName);

        [OperationContract]
        UserPotency GetUserPotency(string userName);

        /// <summary>
        /// UpdateUserInfo changes contact fields only; the password is changed through
        /// UpdateUserPassword.
        /// </summary>
        [OperationContract]
        bool UpdateUserInfo(string userName, string peopleName, string telephoneNum, string email);

        /// <summary>
        /// 更新用户在线状态，activeState 为 EnumUserActiveState 的值
        /// </summary>
        [OperationContract]
        bool UpdateUserState(string userName, int activeState);

        /// <summary>
        /// UpdateSoftwareInfo and UpdateSoftwareInfoForIPAddr both take the user name first, like
        /// nearly every user call here, and report success as a bool.
        /// </summary>
        [OperationContract]
        bool UpdateSoftwareInfo(string userName, string version, string registeredNum, string localIP);

        [OperationContract]
        bool UpdateSoftwareInfoForIPAddr(string userName, string ipLocation);

        #endregion 登录/用户

        #region 密码/注册

        [OperationContract]
        bool UpdateUserPassword(string userName, string newPassword);

        [OperationContract]
        bool InsertIntoUserTable(string userName, string password);

        /// <summary>
        /// 绑定用户的机器码
        /// </summary>
        [OperationContract]
        bool UpdateUserRegGUID(string userName, string machineGuid);

        #endregion 密码/注册

        #region 小组/消息

        /// <summary>
        /// These group calls all take and return ServiceData, so the signature does not show which
        /// members carry the arguments and results; that is fixed by the service.
        /// </summary>
        [OperationContract]
        ServiceData SearchGroupNewsOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchExitGroupNewsOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchDeleteGroupNewsOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchMyGroupOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchMyDirectorUserOfUser(ServiceData data);

        [OperationContract]
        ServiceData ExitMyGroupOfUser(ServiceData data);

        [OperationContract]
        ServiceData ExitGroupOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchPeopleOfUser(ServiceData data);

        [OperationContract]
        ServiceData AddGroupNewsOfUser(ServiceData data);

        #endregion 小组/消息

        #region 订单

        /// <summary>
        /// Order calls follow the same ServiceData pattern, so any change to the members they use
        /// has to be made on the client and the service together.
        /// </summary>
        [OperationContract]
        ServiceData SearchOrdersAllOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchMyOrdersOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchOrders(ServiceData data);

        [OperationContract]
        ServiceData UpdateOrderOfUser(ServiceData data);

        [OperationContract]
        ServiceData DeleteOrderOfUser(ServiceData data);

        [OperationContract]
        ServiceData SearchOrderStateOfAllUser(ServiceData data);

        [OperationContract]
        ServiceData SearchOrderStateOfCompanyUser(ServiceData data);

        #endregion 订单

        #region 样板工程/文件

        /// <summary>
        /// The operation name defaults to the method name, so renaming GetlistBooklist would break
        /// existing clients.
        /// </summary>
        [OperationContract]
        ServiceData GetlistBooklist(ServiceData data);

        [OperationContract]
        DownloadFileData DownloadFile(DownloadFileData file);

        /// <summary>
        /// UploadFile returns void but is not marked IsOneWay, so the caller still waits for the
        /// service to finish and receives any fault it raises.
        /// </summary>
        [OperationContract]
        void UploadFile(UploadFileData file);

        #endregion 样板工程/文件

        #region 问题反馈

        /// <summary>
        /// Feedback is keyed by user name and title, the same pair GetUserQuestion takes to look up
        /// one message.
        /// </summary>
        [OperationContract]
        bool SendUserQuestions(string userName, string title, string content);

        /// <summary>
        /// 返回：用户名、标题、内容、时间
        /// </summary>
        [OperationContract]
        string[] GetUserQuestion(string userName, string title);

        /// <summary>
        /// 回复：User = 回复人、标题、回复内容、回复时间
        /// </summary>
        [OperationContract]
        ServiceData GetHFpeopleQuestion(ServiceData data);

        [OperationContract]
        List<string> GetUserQuestionTopics(string userName);

        #endregion 问题反馈

        #region 图片

        /// <summary>
        /// 图片（压缩并加密后的字节）
        /// </summary>
        [OperationContract]
        byte[] GetImageBySerial(string productName, string subSerial, string imageKind);

        [OperationContract]
        byte[] GetImageByModel(string productName, string model);

        #endregion 图片

        #region 价格/更新时间

        [OperationContract]
        DateTime GetUserUpdatePriceTime(string userName);

        [OperationContract]
        DateTime GetMaterialsUpdateTime(string userName);

        #endregion 价格/更新时间

        #region 工程上传/下载

        /// <summary>
        /// SearchOneProject is the only call here that takes a project name; every later Search
        /// call works with int ids such as projectID.
        /// </summary>
        [OperationContract]
        int SearchOneProject(string userName, string projectName);

        /// <summary>
        /// count is passed to each Search call alongside the parent ids, which form the chain
        /// project, floor, room, and then wall for windows and doors.
        /// </summary>
        [OperationContract]
        int[] SearchFloors(int count, int projectID);

        /// <summary>
        /// A floor is uploaded inside a ServiceData rather than as a bare dictionary, while
        /// DownloadOneFloor returns a dictionary, so the two directions differ in shape.
        /// </summary>
        [OperationContract]
        ServiceData UploadCheckeOneFloor(ServiceData data);

        [OperationContract]
        Dictionary<string, object> DownloadOneFloor(int floorID);

        [OperationContract]
        int[] SearchRooms(int count, int floorID, int projectID);

        /// <summary>
        /// Each UploadOne call takes the object's fields as a dictionary whose values must be types
        /// DataContractSerializer already knows, such as int, bool, string, float and double.
        /// </summary>
        [OperationContract]
        int UploadOneRoom(Dictionary<string, object> room);

        [OperationContract]
        Dictionary<string, object> DownloadOneRoom(int id);

        /// <summary>
        /// Draw bases, walls, indoor and outdoor units and branches are searched under a room,
        /// while connect lines are searched directly under a floor.
        /// </summary>
        [OperationContract]
        int[] SearchDrawBases(int count, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneDrawBase(Dictionary<string, object> drawBase);

        [OperationContract]
        Dictionary<string, object> DownloadOneDrawBase(int id);

        [OperationContract]
        int[] SearchWalls(int count, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneWall(Dictionary<string, object> wall);

        [OperationContract]
        Dictionary<string, object> DownloadOneWall(int id);

        /// <summary>
        /// Windows and doors also take a wallID, one level below the room.
        /// </summary>
        [OperationContract]
        int[] SearchWindows(int count, int wallID, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneWindow(Dictionary<string, object> window);

        [OperationContract]
        Dictionary<string, object> DownloadOneWindow(int id);

        [OperationContract]
        int[] SearchDoors(int count, int wallID, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneDoor(Dictionary<string, object> door);

        [OperationContract]
        Dictionary<string, object> DownloadOneDoor(int id);

        [OperationContract]
        int[] SearchIndoorACs(int count, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneIndoorAC(Dictionary<string, object> indoorAC);

        [OperationContract]
        Dictionary<string, object> DownloadOneIndoorAC(int id);

        [OperationContract]
        int[] SearchOutdoorACs(int count, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneOutdoorAC(Dictionary<string, object> outdoorAC);

        [OperationContract]
        Dictionary<string, object> DownloadOneOutdoorAC(int id);

        [OperationContract]
        int[] SearchBranchs(int count, int roomID, int floorID, int projectID);

        [OperationContract]
        int UploadOneBranch(Dictionary<string, object> branch);

        [OperationContract]
        Dictionary<string, object> DownloadOneBranch(int id);

        [OperationContract]
        int[] SearchConnectLines(int count, int floorID, int projectID);

        [OperationContract]
        int UploadOneConnectLine(Dictionary<string, object> connectLine);

        [OperationContract]
        Dictionary<string, object> DownloadOneConnectLine(int id);

        /// <summary>
        /// Connect points are searched under a parent unit id, and the three flags isODACPoint,
        /// isIDACPoint and isBranchPoint are passed along with it.
        /// </summary>
        [OperationContract]
        int[] SearchConnectPoints(int count, int parentUnitID, int floorID, int projectID, bool isODACPoint, bool isIDACPoint, bool isBranchPoint);

        [OperationContract]
        int UploadOneConnectPoint(Dictionary<string, object> connectPoint);

        [OperationContract]
        Dictionary<string, object> DownloadOneConnectPoint(int id);

        #endregion 工程上传/下载
    }
}
