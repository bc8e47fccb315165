/*
 * Converts a plan between the client's object tree (project, floors, rooms, walls, units, connect
 * points and more) and flat string-keyed records on a remote service. Uploads go top-down: each
 * parent record is sent first, and the integer ID the service returns becomes the parent key of
 * its children, so the call order inside each upload method carries the tree's shape. Downloads
 * reverse this: a parent's stored child counts and IDs go to a Search call, and the matching
 * download method rebuilds each returned ID. Both sides share key names, integer codes and
 * placeholder texts for null strings. The per-object methods log and swallow their own exceptions,
 * so one failure drops only that object's subtree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VALVAFEN.Project;
using VALVAFEN.ACSystem;
using VALVAFEN.Draw;
using VALVAFEN.Room;
using IxdaRa;

namespace VALVAFEN.Common
{
    /// <summary>
    /// Has no fields. Every member is static and all linking IDs travel through parameters, so no
    /// call depends on state left by an earlier call. The only ordering rule is the
    /// parent-before-child order that each upload method keeps internally, because a child record
    /// needs the ID its parent's upload returned.
    /// </summary>
    public class ProjectManager
    {

        public static bool UploadExportFile(string userName, string exportFileName)
        {
            return true;
        }

        /// <summary>
        /// Sends the plan header and then, floor by floor, its contents. withACs decides whether
        /// units, branches and lines go too. Returns false only when an exception was caught.
        /// </summary>
        public static bool UploadProjectInfo(string userName, ProjectInfo projectInfo, bool withACs)
        {
            try
            {
                // The plan header is copied field by field into the service entity. The download
                // methods copy these fields back in the other direction, so a field added or
                // renamed here needs a matching assignment on the download side, or it is lost on
                // a round trip.
                DranoRen.ServiceEntity.UserProject uploadProject = new DranoRen.ServiceEntity.UserProject();
                uploadProject.UserName = userName;
                uploadProject.ProjectName = projectInfo.ProjectName;
                uploadProject.ProjectCreatedTime = projectInfo.DateCreate;
                uploadProject.OwnerName = projectInfo.OwnerName;
                uploadProject.OwnerTel = projectInfo.OwnerTel;
                uploadProject.OwnerAddress = projectInfo.OwnerAddr;
                uploadProject.OwnerStreet = projectInfo.OwnerStreet;
                uploadProject.OwnerGarden = projectInfo.OwnerGarden;
                uploadProject.OwnerBuilding = projectInfo.OwnerBuilding;
                uploadProject.OwnerRoomNum = projectInfo.OwnerRoomNum;
                uploadProject.OwnerEmail = projectInfo.OwnerEmail;
                // ThePerson must be non-null. If it is null this line throws
                // NullReferenceException, the general catch logs it and returns false, and nothing
                // of the plan is sent.
                uploadProject.SellerName = projectInfo.ThePerson.Name;
                uploadProject.SellerTel = projectInfo.SellTel;
                // TemperatureNeed is sent as the enum's integer value. Both download methods
                // translate codes 0, 1, 2, 4, 8 and 16 back to members, so the numeric values of
                // those members must stay equal to that table, or a plan comes back with a
                // different need.
                uploadProject.ETemperatureNeed = (int)projectInfo.TemperatureNeed;
                // Only 220 and 380 are sent. Any other power mode leaves EPowerType at the service
                // entity's default.
                switch (projectInfo.PowerMode)
                {
                    case EPowerType.P_220:
                        uploadProject.EPowerType = 220;
                        break;
                    case EPowerType.P_380:
                        uploadProject.EPowerType = 380;
                        break;
                }
                // Generation, Corner, SyncIndex, Corporation, the declaration text and
                // IsDrawProject pass through unchanged. Both download methods read them back under
                // the same names, and IsDrawProject later decides whether the wall post-processing
                // runs after each floor is loaded.
                uploadProject.Generation = projectInfo.Generation;
                uploadProject.Corner = projectInfo.Corner;
                uploadProject.SyncIndex = projectInfo.SyncIndex;
                uploadProject.Corporation = projectInfo.Corporation;
                uploadProject.CorpDeclare = projectInfo.corpDeclare;
                uploadProject.IsDrawProject = projectInfo.IsDrawProject;
                uploadProject.Area = projectInfo.Area;
                // The plan's RoomType is stored in the entity's RoomCount field, and
                // DownloadProjectInfo reads RoomCount back into RoomType, so the two names carry
                // the same value.
                uploadProject.RoomCount = projectInfo.RoomType;
                // PriceAll and SubPrice go up as TotalPrice and SubPrice. Neither download method
                // copies them back, so a downloaded ProjectInfo keeps whatever its constructor
                // gives these two fields.
                uploadProject.TotalPrice = projectInfo.PriceAll;
                uploadProject.SubPrice = projectInfo.SubPrice;

                DranoRen.ServiceEntity.ServiceData data = new DranoRen.ServiceEntity.ServiceData();
                data.User = new string[] { userName };
                data.userProject = uploadProject;
                // AllFloor must be non-null at this point. Reading Count on a null list throws,
                // and the general catch turns that into a false return.
                data.nData = projectInfo.AllFloor.Count;

                DranoRen.ServiceEntity.ServiceData resultData = new DranoRen.ServiceEntity.ServiceData();
                resultData.nData = 0;

                if (projectInfo.AllFloor != null && resultData.nData > 0)
                {
                    for (int i = 0; i < projectInfo.AllFloor.Count; i++)
                    {
                        Floor tempFloor = projectInfo.AllFloor[i];
                        UploadOneFloor(tempFloor, resultData.nData, withACs);
                    }
                }
                return true;
            }
            catch(System.ServiceModel.EndpointNotFoundException ex)
            {
                // Only an unreachable endpoint shows a message. Other failures are only logged,
                // and false is returned either way.
                System.Windows.Forms.MessageBox.Show("上传方案至服务器失败,请检查网络连接.", "提示");
                // ToString is used, so the log line keeps the exception type and stack trace as
                // well as the message.
                Logger.Write("PriceManager上传方案至服务器,UploadProjectInfo()."+ex.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中上传工程信息至服务器时出现问题,UploadProjectInfo()."+ex.ToString());
                return false;
            }
        }
        
        /// <summary>
        /// Rebuilds a ProjectInfo from the service data, with its floors, rooms and optional units.
        /// Returns null when the project is not found, on a missing record, or on any exception.
        /// </summary>
        public static ProjectInfo DownloadProjectInfo(DranoRen.ServiceEntity.ServiceData pcdata, bool withACs)
        {
            try
            {
                DranoRen.ServiceEntity.ServiceData resultData = new DranoRen.ServiceEntity.ServiceData();
                resultData.nData = 0;
                int conectedID = 0;
                // A negative nData means the project was not found. Only then is the message shown
                // and null returned.
                if (resultData.nData < 0)
                {
                    MessageBox.Show("服务器上未找到对应的方案信息.", "提示");
                    return null;
                }
                conectedID = resultData.nData;
                DranoRen.ServiceEntity.UserProject dProInfo = new DranoRen.ServiceEntity.UserProject();
                dProInfo = resultData.userProject;
                // A fresh ProjectInfo supplies the defaults that the switches below fall back to.
                // Any field this method does not assign keeps that default.
                ProjectInfo projectInfo = new ProjectInfo();
                if (dProInfo == null) { return null; }

                #region Assignment

                // Header fields come back in the same pairs UploadProjectInfo used. OwnerAddress
                // goes to OwnerAddr, and the seller's name goes into ThePerson, which a new
                // ProjectInfo must already hold, or this block throws and the method returns null.
                projectInfo.ProjectName = dProInfo.ProjectName;
                projectInfo.UserName = dProInfo.UserName;
                projectInfo.DateCreate = dProInfo.ProjectCreatedTime;
                projectInfo.OwnerName = dProInfo.OwnerName;
                projectInfo.OwnerTel = dProInfo.OwnerTel;
                projectInfo.OwnerAddr = dProInfo.OwnerAddress;
                projectInfo.OwnerStreet = dProInfo.OwnerStreet;
                projectInfo.OwnerGarden = dProInfo.OwnerGarden;
                projectInfo.OwnerBuilding = dProInfo.OwnerBuilding;
                projectInfo.OwnerRoomNum = dProInfo.OwnerRoomNum;
                projectInfo.OwnerEmail = dProInfo.OwnerEmail;
                projectInfo.ThePerson.Name = dProInfo.SellerName;
                projectInfo.SellTel = dProInfo.SellerTel;
                projectInfo.Area = dProInfo.Area;
                projectInfo.RoomType = dProInfo.RoomCount;
                // Codes 3, 5, 6 and 7, and any code not listed, leave TemperatureNeed at the value
                // a new ProjectInfo starts with.
                switch (dProInfo.ETemperatureNeed)
                {
                    // Each case sets the member whose integer value UploadProjectInfo would have
                    // sent for it. A plan saved as Cool, for instance, is restored by case 2 only
                    // while Cool's value is 2.
                    case 0:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Warm_Cool;
                        break;
                    case 1:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Warm;
                        break;
                    case 2:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Cool;
                        break;
                    case 3:
                        break;
                    case 4:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Freeze;
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 8:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Single_Hot_Water;
                        break;
                    case 16:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Single_Cold_Water;
                        break;
                }
                // Values other than 220 and 380 leave PowerMode at ProjectInfo's default.
                switch (dProInfo.EPowerType)
                {
                    // Example: a record holding 380 sets P_380. A record holding 110 matches no
                    // case and leaves PowerMode as the new ProjectInfo set it.
                    case 220:
                        projectInfo.PowerMode = EPowerType.P_220;
                        break;
                    case 380:
                        projectInfo.PowerMode = EPowerType.P_380;
                        break;
                }
                projectInfo.Generation = dProInfo.Generation;
                projectInfo.Corner = dProInfo.Corner;
                projectInfo.SyncIndex = dProInfo.SyncIndex;
                projectInfo.Corporation = dProInfo.Corporation;
                projectInfo.corpDeclare = dProInfo.CorpDeclare;
                projectInfo.IsDrawProject = dProInfo.IsDrawProject;
                projectInfo.Area = dProInfo.Area;
                projectInfo.RoomType = dProInfo.RoomCount;

                // FloorCount from the record decides whether any floor search happens. Zero or a
                // negative count skips straight to the empty list in the else branch.
                int nFloor = dProInfo.FloorCount;
                if (nFloor > 0)
                {
                    // The service is asked for up to nFloor floor IDs under the connected project
                    // ID. A null result leaves AllFloor as ProjectInfo created it.
                    int[] floorIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchFloors(nFloor, conectedID);
                    if (floorIDs != null)
                    {
                        // Floors are appended in the order their IDs come back, so AllFloor keeps
                        // the service's search order. The array's length, not nFloor, sets how
                        // many floors are loaded.
                        for (int i = 0; i < floorIDs.Length; i++)
                        {
                            // If DownloadOneFloor returns null, the null is appended. For a drawn
                            // plan the read of df.AllRoomUnit below then throws, the general catch
                            // logs it, and the whole download returns null.
                            Floor df = DownloadOneFloor(floorIDs[i], conectedID, withACs);
                            projectInfo.AllFloor.Add(df);

                            // For drawn plans, the outside-wall hangings are recomputed room by
                            // room once the whole floor is loaded, and only after that is the
                            // balcony wall change applied. The balcony step therefore sees every
                            // room's walls.
                            if (projectInfo.IsDrawProject)
                            {
                                foreach (RoomUnit room in df.AllRoomUnit)
                                {
                                    // Each room's hangings are computed with the whole plan and
                                    // its floor passed in, after every room of that floor is
                                    // already in df.AllRoomUnit.
                                    DrawRoomUnit.AllRoomOutsideWallHang(projectInfo, df, room);
                                }
                                DrawRoomUnit.ChangeWallForBalcony(df);
                            }
                        }
                    }
                }
                else
                {
                    // With no floors recorded the plan gets an empty list, not null, so callers
                    // can iterate it.
                    projectInfo.AllFloor = new List<Floor>();
                }
                #endregion
                return projectInfo;
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                // An unreachable endpoint shows a message. Every failure returns null.
                System.Windows.Forms.MessageBox.Show("下载服务器上的方案时有问题!", "提示");
                Logger.Write("PriceManager下载服务器上的方案时异常,DownloadProjectInfo()." + ex.ToString());
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中从服务器上下载工程信息时出现问题,DownloadProjectInfo()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Looks up the project by user and project name, then rebuilds it like
        /// DownloadProjectInfo. Returns null when the project is missing or on failure.
        /// </summary>
        public static ProjectInfo DownloadProjectInfoByUser(string userName, string projectName, bool withACs)
        {
            try
            {
                // conectedID holds the service's project ID for this user and name. It is passed
                // to SearchFloors and then down to every floor, room and unit search.
                int conectedID = 0;
                // A negative ID means the service has no project with this user and name. A
                // message is shown and null is returned.
                conectedID = DranoRen.ServiceFacade.ServiceBase.Face.SearchOneProject(userName, projectName);
                if (conectedID < 0)
                {
                    MessageBox.Show("服务器上未找到对应的方案信息.", "提示");
                    return null;
                }
                DranoRen.ServiceEntity.ServiceData resultData = new DranoRen.ServiceEntity.ServiceData();
                resultData.User = new string[] { userName, projectName };

                DranoRen.ServiceEntity.UserProject dProInfo = resultData.userProject;
                ProjectInfo projectInfo = new ProjectInfo();
                if (dProInfo == null)
                    return null;

                #region Assignment

                // This block copies fewer fields than DownloadProjectInfo. UserName, Area and
                // RoomType are not assigned, so they keep the values a new ProjectInfo starts
                // with.
                projectInfo.ProjectName = dProInfo.ProjectName;
                projectInfo.DateCreate = dProInfo.ProjectCreatedTime;
                projectInfo.OwnerName = dProInfo.OwnerName;
                projectInfo.OwnerTel = dProInfo.OwnerTel;
                projectInfo.OwnerAddr = dProInfo.OwnerAddress;
                projectInfo.OwnerStreet = dProInfo.OwnerStreet;
                projectInfo.OwnerGarden = dProInfo.OwnerGarden;
                projectInfo.OwnerBuilding = dProInfo.OwnerBuilding;
                projectInfo.OwnerRoomNum = dProInfo.OwnerRoomNum;
                projectInfo.OwnerEmail = dProInfo.OwnerEmail;
                projectInfo.ThePerson.Name = dProInfo.SellerName;
                projectInfo.SellTel = dProInfo.SellerTel;
                // Same code table as DownloadProjectInfo. Unlisted codes leave TemperatureNeed at
                // its default.
                switch (dProInfo.ETemperatureNeed)
                {
                    case 0:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Warm_Cool;
                        break;
                    case 1:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Warm;
                        break;
                    case 2:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Cool;
                        break;
                    case 3:
                        break;
                    case 4:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Freeze;
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 8:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Single_Hot_Water;
                        break;
                    case 16:
                        projectInfo.TemperatureNeed = ETemperatureNeed.Single_Cold_Water;
                        break;
                }
                // Values other than 220 and 380 leave PowerMode at its default.
                switch (dProInfo.EPowerType)
                {
                    case 220:
                        projectInfo.PowerMode = EPowerType.P_220;
                        break;
                    case 380:
                        projectInfo.PowerMode = EPowerType.P_380;
                        break;
                }
                projectInfo.Generation = dProInfo.Generation;
                projectInfo.Corner = dProInfo.Corner;
                projectInfo.SyncIndex = dProInfo.SyncIndex;
                projectInfo.Corporation = dProInfo.Corporation;
                projectInfo.corpDeclare = dProInfo.CorpDeclare;
                projectInfo.IsDrawProject = dProInfo.IsDrawProject;

                // The floor loading below matches DownloadProjectInfo step for step, so the two
                // blocks must be changed together.
                int nFloor = dProInfo.FloorCount;
                if (nFloor > 0)
                {
                    // A null ID array from the search leaves AllFloor as the constructor made it.
                    int[] floorIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchFloors(nFloor, conectedID);
                    if (floorIDs != null)
                    {
                        for (int i = 0; i < floorIDs.Length; i++)
                        {
                            // A null floor is appended as it is. A drawn plan then throws on
                            // df.AllRoomUnit, and the general catch ends this download with null.
                            Floor df = DownloadOneFloor(floorIDs[i], conectedID, withACs);
                            projectInfo.AllFloor.Add(df);

                            // Same post-processing as DownloadProjectInfo: wall hangings room by
                            // room, then the balcony change once per floor.
                            if (projectInfo.IsDrawProject)
                            {
                                foreach (RoomUnit room in df.AllRoomUnit)
                                {
                                    DrawRoomUnit.AllRoomOutsideWallHang(projectInfo, df, room);
                                }
                                DrawRoomUnit.ChangeWallForBalcony(df);
                            }
                        }
                    }
                }
                else
                {
                    // With no floors recorded the plan gets an empty list.
                    projectInfo.AllFloor = new List<Floor>();
                }
                #endregion
                return projectInfo;
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                // The message and both log texts are the same as in DownloadProjectInfo, so a log
                // line alone does not tell which download entry point failed.
                System.Windows.Forms.MessageBox.Show("下载服务器上的方案时有问题!", "提示");
                Logger.Write("PriceManager下载服务器上的方案时异常,DownloadProjectInfo()." + ex.ToString());
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中从服务器上下载工程信息时出现问题,DownloadProjectInfo()." + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 将current level floor上传至Server
        /// </summary>
        /// <param name="currFloor">当前需要上传的Floor</param>
        /// <param name="ProjectID">工程ID</param>
        /// <returns>返回上传至服务器后分配的ID号，0-Failed，其他-succeed, FloorID为int类型</returns>
        private static int UploadOneFloor(Floor currFloor, int projectID, bool withACs)
        {
            try
            {
                // Every key is added once. Dictionary.Add throws on a duplicate key, which would
                // end up in the catch and return 0.
                Dictionary<string, object> uploadFloor = new Dictionary<string, object>();
                if (currFloor != null)
                {
                    #region Assignment
                    // Num is the floor's own number field. The service record ID is the value
                    // returned later, and the two are different numbers.
                    uploadFloor.Add("Num", currFloor.Num);
                    // A null floor name is sent as "standardFloor". The download does not map it
                    // back, so it returns as that text.
                    uploadFloor.Add("FloorName", currFloor.FloorName == null ? "standardFloor" : currFloor.FloorName);
                    uploadFloor.Add("OutWallThickness", currFloor.OutWallThickness);
                    uploadFloor.Add("InWallThickness", currFloor.InWallThickness);
                    uploadFloor.Add("FloorHeight", currFloor.floorHeight);
                    // InWallNum and RoomNum are copied as plain numbers. They are separate from
                    // RoomCount, which is the size of the room list sent below.
                    uploadFloor.Add("InWallNum", currFloor.IWallNum);
                    uploadFloor.Add("RoomNum", currFloor.RoomNum);
                    // Each count is the size of its list, or 0 for a null list, and
                    // DownloadOneFloor hands these counts to the matching Search calls. Example: 3
                    // rooms, a null ODACUnitList, 2 branches and 4 lines send RoomCount 3,
                    // ODACCount 0, BranchCount 2 and ConnectLineCount 4.
                    uploadFloor.Add("RoomCount", currFloor.AllRoomUnit == null ? 0 : currFloor.AllRoomUnit.Count);
                    uploadFloor.Add("ODACCount", currFloor.ODACUnitList == null ? 0 : currFloor.ODACUnitList.Count);
                    uploadFloor.Add("BranchCount", currFloor.BranchUnitList == null ? 0 : currFloor.BranchUnitList.Count);
                    uploadFloor.Add("ConnectLineCount", currFloor.conLineList == null ? 0 : currFloor.conLineList.Count);

                    if (currFloor.FarPoint != null)
                    {
                        // FarPoint is sent as two corners. Max comes from the first element. MinX
                        // comes from the last element and MinY from element 1, which are the same
                        // element only when the array has two entries. Example:
                        // {(900,700),(100,50)} gives Max 900,700 and Min 100,50. With one entry
                        // the Min values are 0.
                        uploadFloor.Add("MaxPointX", currFloor.FarPoint.Length > 0 ? currFloor.FarPoint[0].X : 0);
                        uploadFloor.Add("MaxPointY", currFloor.FarPoint.Length > 0 ? currFloor.FarPoint[0].Y : 0);
                        uploadFloor.Add("MinPointX", currFloor.FarPoint.Length > 1 ? currFloor.FarPoint[currFloor.FarPoint.Length - 1].X : 0);
                        uploadFloor.Add("MinPointY", currFloor.FarPoint.Length > 1 ? currFloor.FarPoint[1].Y : 0);
                    }
                    else
                    {
                        uploadFloor.Add("MaxPointX", 0);
                        uploadFloor.Add("MaxPointY", 0);
                        uploadFloor.Add("MinPointX", 0);
                        uploadFloor.Add("MinPointY", 0);
                    }
                    // The caller's project ID links the floor record to its project. The same
                    // value is passed on to every descendant record.
                    uploadFloor.Add("ParentProjectID", projectID);

                    #endregion
                    DranoRen.ServiceEntity.ServiceData Indata = new DranoRen.ServiceEntity.ServiceData();
                    Indata.ObjectDictData = uploadFloor;
                    // Indata is replaced by the service's reply on the next line. Only the
                    // returned object's nData is read afterwards, as the new floor ID.
                    Indata.nData = 0;
                    Indata = DranoRen.ServiceFacade.ServiceBase.Face.UploadCheckeOneFloor(Indata);

                    // Rooms go up after the floor record, because the floor ID that
                    // UploadCheckeOneFloor returns in Indata.nData is their parent ID. Reordering
                    // these steps would leave children pointing at 0.
                    if (currFloor.AllRoomUnit != null)
                    {
                        // Rooms are sent in list order, each with the new floor ID and the project
                        // ID, so every descendant of a room carries both.
                        for (int i = 0; i < currFloor.AllRoomUnit.Count; i++)
                        {
                            RoomUnit tempRoom = currFloor.AllRoomUnit[i];
                            UploadOneRoom(tempRoom, i, Indata.nData, projectID, withACs);
                        }
                    }

                    // withACs gates only the floor's own unit, branch and line lists here.
                    // UploadOneRoom applies the same flag to each room's lists.
                    if (withACs)
                    {
                        if (currFloor.ODACUnitList != null)
                        {
                            for (int i = 0; i < currFloor.ODACUnitList.Count; i++)
                            {
                                ODACUnit tempODAC = currFloor.ODACUnitList[i];
                                // Outdoor units placed on the floor itself are sent with room ID
                                // 0. DownloadOneFloor searches with 0 to find them again.
                                UploadOneOutdoorAC(tempODAC, i, 0, Indata.nData, projectID, withACs);
                            }
                        }

                        if (currFloor.BranchUnitList != null)
                        {
                            for (int i = 0; i < currFloor.BranchUnitList.Count; i++)
                            {
                                BranchUnit tempBranch = currFloor.BranchUnitList[i];
                                // Floor-level branch joints also use room ID 0, and
                                // DownloadOneFloor searches with 0 to find them.
                                UploadOneBranch(tempBranch, i, 0, Indata.nData, projectID, withACs);
                            }
                        }

                        if (currFloor.conLineList != null)
                        {
                            for (int i = 0; i < currFloor.conLineList.Count; i++)
                            {
                                ConnectLine tempConnectLine = currFloor.conLineList[i];
                                // Lines carry no room ID, only floor and project IDs, which is
                                // what SearchConnectLines in DownloadOneFloor filters on.
                                UploadOneConnectLine(tempConnectLine, i, Indata.nData, projectID);
                            }
                        }
                    }
                    // The floor ID is returned even when some children failed, because their
                    // failures are caught and logged inside their own methods.
                    return Indata.nData;
                }
                else
                {
                    // A null floor sends nothing and returns 0, the same value a caught exception
                    // gives.
                    return 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中上传系统信息时出现问题,UploadOneFloor()."+ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// 通过下载的FloorID得到客户端对应的Floor对象信息
        /// </summary>
        /// <param name="floorID">下载的FloorID</param>
        /// <returns>对应的Floor对象信息</returns>
        private static Floor DownloadOneFloor(int floorID, int projectID, bool withACs)
        {
            try
            {
                // The floor is created before the fetch. Children are appended to the lists a new
                // Floor already holds, and AllRoomUnit in particular is never reassigned here.
                Floor floor = new Floor();
                Dictionary<string, object> downloadFloor = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneFloor(floorID);
                if (downloadFloor != null)
                {
                    #region Assignment
                    // Values are unboxed with direct casts, so every key must be present and hold
                    // exactly an int, string or bool. A missing key or another numeric type
                    // throws, and the whole floor is dropped as null.
                    floor.Num = (int)downloadFloor["Num"];
                    floor.FloorName = (string)downloadFloor["FloorName"];
                    floor.OutWallThickness = (int)downloadFloor["OutWallThickness"];
                    floor.InWallThickness = (int)downloadFloor["InWallThickness"];
                    // Float values go through Convert.ToSingle, so a double or a decimal in the
                    // record is also accepted.
                    floor.floorHeight = System.Convert.ToSingle(downloadFloor["FloorHeight"]);
                    floor.IWallNum = (int)downloadFloor["InWallNum"];
                    floor.RoomNum = (int)downloadFloor["RoomNum"];

                    // These counts only bound the Search calls. A count of zero or less skips the
                    // search for that kind, and nothing compares the counts with what comes back.
                    int roomCount = (int)downloadFloor["RoomCount"];
                    int odacCount = (int)downloadFloor["ODACCount"];
                    int branchCount = (int)downloadFloor["BranchCount"];
                    int conLineCount = (int)downloadFloor["ConnectLineCount"];

                    // The far-point array is always rebuilt with exactly two entries, max first
                    // then min, whatever length was uploaded.
                    Point[] points = new Point[2];
                    points[0].X = (int)downloadFloor["MaxPointX"];
                    points[0].Y = (int)downloadFloor["MaxPointY"];
                    points[1].X = (int)downloadFloor["MinPointX"];
                    points[1].Y = (int)downloadFloor["MinPointY"];
                    floor.FarPoint = points;

                    #endregion
                    if (roomCount > 0)
                    {
                        // SearchRooms gets the count and both parent IDs. The length of the array
                        // it returns, not roomCount, decides how many rooms are loaded.
                        int[] roomIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchRooms(roomCount, floorID, projectID);
                        if (roomIDs != null)
                        {
                            for (int i = 0; i < roomIDs.Length; i++)
                            {
                                // A room that fails to download comes back null and is appended
                                // anyway, so AllRoomUnit can contain nulls after a partial
                                // failure.
                                RoomUnit df = DownloadOneRoom(roomIDs[i], floorID, projectID, withACs);
                                floor.AllRoomUnit.Add(df);
                            }
                        }
                    }

                    // When units are not wanted, the three unit lists are replaced with fresh
                    // empty lists, so the floor never keeps lists of another state.
                    if (withACs)
                    {
                        if (odacCount > 0)
                        {
                            // Room ID 0 selects the floor-level outdoor units stored by
                            // UploadOneFloor.
                            int[] odacIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchOutdoorACs(odacCount, 0, floorID, projectID);
                            if (odacIDs != null)
                            {
                                for (int i = 0; i < odacIDs.Length; i++)
                                {
                                    ODACUnit odac = DownloadOneOutdoorAC(odacIDs[i], 0, floorID, projectID, withACs);
                                    floor.ODACUnitList.Add(odac);
                                }
                            }
                        }

                        if (branchCount > 0)
                        {
                            // Room ID 0 selects the floor-level branch joints stored by
                            // UploadOneFloor.
                            int[] branchIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchBranchs(branchCount, 0, floorID,projectID);
                            if (branchIDs != null)
                            {
                                for (int i = 0; i < branchIDs.Length; i++)
                                {
                                    BranchUnit branch = DownloadOneBranch(branchIDs[i], 0, floorID, projectID, withACs);
                                    // Branch joints are appended in the order their IDs are
                                    // returned, and a failed one is appended as null.
                                    floor.BranchUnitList.Add(branch);
                                }
                            }
                        }

                        if (conLineCount > 0)
                        {
                            // Lines are found by floor and project only, matching the keys
                            // UploadOneConnectLine stored.
                            int[] conLineIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchConnectLines(conLineCount, floorID, projectID);
                            if (conLineIDs != null)
                            {
                                for (int i = 0; i < conLineIDs.Length; i++)
                                {
                                    // A failed line download appends null to conLineList.
                                    ConnectLine conLine = DownloadOneConnectLine(conLineIDs[i], floorID, projectID);
                                    floor.conLineList.Add(conLine);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Fresh empty lists are assigned in place of the constructor's lists.
                        floor.ODACUnitList = new List<ODACUnit>();
                        floor.BranchUnitList = new List<BranchUnit>();
                        floor.conLineList = new List<ConnectLine>();
                    }
                    // The floor is returned even when some of its children came back null.
                    return floor;
                }
                // A missing record yields null, and DownloadOneFloor's caller adds that null to
                // AllFloor as it is.
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中下载系统信息时出现问题,DownloadOneFloor()."+ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 将客户端所有的RoomUnit包括各自包含的DrawBase、外周W，Window和IDAC上传
        /// </summary>
        /// <param name="currRoom">当前需要上传的RoomUnit</param>
        /// <param name="floorID">RoomUnit的父对象FloorID</param>
        /// <param name="ProjectID">RoomUnit的父对象ProjectID</param>
        private static void UploadOneRoom(RoomUnit currRoom, int num, int floorID, int projectID, bool withACs)
        {
            try
            {
                // Keys must stay unique, since a repeated Add throws and the room and everything
                // under it are skipped.
                Dictionary<string, object> uploadRoom = new Dictionary<string, object>();
                if (currRoom != null)
                {
                    #region Assignment
                    // Num and FloorNum are the room's own numbers. The parent links are the
                    // ParentFloorID and ParentProjectID keys added at the end.
                    uploadRoom.Add("Num", currRoom.Num);
                    uploadRoom.Add("FloorNum", currRoom.FloorNum);
                    // RoomType goes up as the enum's integer value. DownloadOneRoom maps 0 to 5
                    // back to members, so the enum's numbering and that table must agree.
                    uploadRoom.Add("RoomType", (int)currRoom.RoomType);
                    // Null room names are sent as "myDomain" and are not mapped back on download.
                    uploadRoom.Add("RoomName", currRoom.strRoomName == null ? "myDomain" : currRoom.strRoomName);
                    uploadRoom.Add("RoomDIYName", currRoom.strRoomDIYName == null ? "myDomain" : currRoom.strRoomDIYName);
                    uploadRoom.Add("DrawBaseCount", currRoom.AllDrawBase == null ? 0 : currRoom.AllDrawBase.Count);
                    // Origin is split into two ints here and rebuilt into a Point by
                    // DownloadOneRoom.
                    uploadRoom.Add("LocationX", currRoom.Origin.X);
                    uploadRoom.Add("LocationY", currRoom.Origin.Y);
                    // The four side lengths are sent as stored and unboxed as int on download, so
                    // the service must return ints for them.
                    uploadRoom.Add("LengthA", currRoom.lengthA);
                    uploadRoom.Add("LengthB", currRoom.lengthB);
                    uploadRoom.Add("LengthC", currRoom.lengthC);
                    uploadRoom.Add("LengthD", currRoom.lengthD);
                    // Outer and inner wall counts are stored separately, but DownloadOneRoom adds
                    // them for a single search. Each wall's own IsInWall flag then puts it back in
                    // the right list.
                    uploadRoom.Add("OutWallsCount", currRoom.AllOWall == null ? 0 : currRoom.AllOWall.Count);
                    uploadRoom.Add("InWallsCount", currRoom.AllIWall == null ? 0 : currRoom.AllIWall.Count);
                    uploadRoom.Add("Area", currRoom.Area);
                    // Null top and underground values are sent as placeholder texts that
                    // DownloadOneRoom does not turn back into null.
                    uploadRoom.Add("RoomTop", currRoom.Top == null ? "roomTop" : currRoom.Top);
                    uploadRoom.Add("Underground", currRoom.Underground == null ? "underground" : currRoom.Underground);
                    // WallHeight and the four flags are read back by direct unboxing, so they must
                    // come back as exactly int and bool.
                    uploadRoom.Add("WallHeight", currRoom.WallHeight);
                    uploadRoom.Add("HasDoorLight", currRoom.HasDoorLight);
                    uploadRoom.Add("IsOpenKitchen", currRoom.IsOpenKitchen);
                    uploadRoom.Add("IsSouthward", currRoom.IsSouthward);
                    uploadRoom.Add("IsLocked", currRoom.isLocked);
                    // The two load values are read back through Convert.ToSingle, so their stored
                    // numeric type is not fixed.
                    uploadRoom.Add("CoolBurthen", currRoom.CoolBurthen);
                    uploadRoom.Add("HeatBurthen", currRoom.HeatBurthen);
                    // Unit counts are the list sizes, with 0 for a null list.
                    uploadRoom.Add("IDACCount", currRoom.IDACUnitList == null ? 0 : currRoom.IDACUnitList.Count);
                    uploadRoom.Add("ODACCount", currRoom.ODACUnitList == null ? 0 : currRoom.ODACUnitList.Count);
                    uploadRoom.Add("BranchCount", currRoom.BranchUnitList == null ? 0 : currRoom.BranchUnitList.Count);
                    uploadRoom.Add("ParentFloorID", floorID);
                    uploadRoom.Add("ParentProjectID", projectID);

                    if (currRoom.AllDrawBase != null && currRoom.AllDrawBase.Count > 0)
                    {
                        DrawBase tmpDrawBase = currRoom.AllDrawBase[0];
                        // Only the first draw base decides the room's TriangleType. Form types
                        // other than the three listed add no "TriangleType" key to the dictionary.
                        switch (tmpDrawBase.DrawFormType)
                        {
                            case DrawFormTypeEnum.None:
                                uploadRoom.Add("TriangleType", 0);
                                break;
                            case DrawFormTypeEnum.Rectangle:
                                uploadRoom.Add("TriangleType", 0);
                                break;
                            case DrawFormTypeEnum.Triangle:
                                // A Triangle form type is taken to mean the object is a
                                // DrawTriangle. Any other object with that form type makes the
                                // cast throw, the exception is caught, and the room is not sent.
                                uploadRoom.Add("TriangleType", (int)((DrawTriangle)tmpDrawBase).TriangleForm);
                                break;
                        }
                    }
                    else
                    {
                        uploadRoom.Add("TriangleType", 0);
                    }
                    #endregion
                    // The room ID returned here is the parent of every draw base, wall and unit
                    // uploaded below, so the room record must be sent first.
                    int nRoomID = DranoRen.ServiceFacade.ServiceBase.Face.UploadOneRoom(uploadRoom);

                    if (currRoom.AllDrawBase != null)
                    {
                        for (int i = 0; i < currRoom.AllDrawBase.Count; i++)
                        {
                            DrawBase tempDrawBase = currRoom.AllDrawBase[i];
                            // Each draw base is sent under the room ID just returned.
                            // UploadOneDrawBase takes its Num and RoomNum from the piece itself.
                            UploadOneDrawBase(tempDrawBase, i, nRoomID, floorID, projectID, withACs);
                        }
                    }

                    if (currRoom.AllOWall != null)
                    {
                        for (int i = 0; i < currRoom.AllOWall.Count; i++)
                        {
                            WallUnit tempWall = currRoom.AllOWall[i];
                            // isInWall is false for AllOWall and true for AllIWall below. The flag
                            // is stored with each wall and is the only thing that sorts walls back
                            // into the two lists on download.
                            UploadOneWall(tempWall, i, false, nRoomID, floorID, projectID, withACs);
                        }
                    }
                    if (currRoom.AllIWall != null)
                    {
                        for (int i = 0; i < currRoom.AllIWall.Count; i++)
                        {
                            WallUnit tempWall = currRoom.AllIWall[i];
                            UploadOneWall(tempWall, i, true, nRoomID, floorID, projectID, withACs);
                        }
                    }

                    if (withACs)
                    {
                        if (currRoom.IDACUnitList != null)
                        {
                            for (int i = 0; i < currRoom.IDACUnitList.Count; i++)
                            {
                                IDACUnit tempIdac = currRoom.IDACUnitList[i];
                                // Indoor units, outdoor units and branch joints go up in that
                                // order, each with the room ID as parent.
                                UploadOneIndoorAC(tempIdac, i, nRoomID, floorID, projectID, withACs);
                            }
                        }

                        if (currRoom.ODACUnitList != null)
                        {
                            for (int i = 0; i < currRoom.ODACUnitList.Count; i++)
                            {
                                ODACUnit tempODAC = currRoom.ODACUnitList[i];
                                UploadOneOutdoorAC(tempODAC, i, nRoomID, floorID, projectID, withACs);
                            }
                        }

                        if (currRoom.BranchUnitList != null)
                        {
                            for (int i = 0; i < currRoom.BranchUnitList.Count; i++)
                            {
                                BranchUnit tempBranch = currRoom.BranchUnitList[i];
                                UploadOneBranch(tempBranch, i, nRoomID, floorID, projectID, withACs);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中上传房间信息时出现问题,UploadOneRoom()."+ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds one room and its children. Area is read last, after Init.
        /// </summary>
        private static RoomUnit DownloadOneRoom(int ID, int floorID, int projectID, bool withACs)
        {
            try
            {
                // The room is created before the fetch. Draw bases, walls and units are appended
                // to its existing lists, and the three unit lists are replaced only when withACs
                // is false.
                RoomUnit room = new RoomUnit();
                Dictionary<string, object> downloadRoom = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneRoom(ID);
                if (downloadRoom != null)
                {
                    #region Assignment
                    // Selection flags are cleared so a freshly loaded room does not start out
                    // selected.
                    room.IsFrameChoose = false;
                    room.IsMouseChoose = false;
                    // Num and FloorNum come from the record. The service ID passed in is used for
                    // the child searches and is not stored on the room.
                    room.Num = (int)downloadRoom["Num"];
                    room.FloorNum = (int)downloadRoom["FloorNum"];
                    // Unknown room type codes leave RoomType at RoomUnit's default.
                    switch ((int)downloadRoom["RoomType"])
                    {
                        case 0:
                            room.RoomType = RoomTypeEnum.None;
                            break;
                        case 1:
                            room.RoomType = RoomTypeEnum.Rectangle;
                            break;
                        case 2:
                            room.RoomType = RoomTypeEnum.LForm;
                            break;
                        case 3:
                            room.RoomType = RoomTypeEnum.TForm;
                            break;
                        case 4:
                            room.RoomType = RoomTypeEnum.Triangle;
                            break;
                        case 5:
                            room.RoomType = RoomTypeEnum.Rhombus;
                            break;
                    }
                    room.strRoomName = (string)downloadRoom["RoomName"];
                    room.strRoomDIYName = (string)downloadRoom["RoomDIYName"];
                    // The two stored ints are rebuilt into the room's Origin.
                    Point rOrigin = new Point((int)downloadRoom["LocationX"], (int)downloadRoom["LocationY"]);
                    room.Origin = rOrigin;
                    room.lengthA = (int)downloadRoom["LengthA"];
                    room.lengthB = (int)downloadRoom["LengthB"];
                    room.lengthC = (int)downloadRoom["LengthC"];
                    room.lengthD = (int)downloadRoom["LengthD"];
                    room.Top = (string)downloadRoom["RoomTop"];
                    room.Underground = (string)downloadRoom["Underground"];
                    room.WallHeight = (int)downloadRoom["WallHeight"];
                    // The four flags are unboxed directly as bool, so a record holding any other
                    // type under these keys makes the room fail and come back null.
                    room.HasDoorLight = (bool)downloadRoom["HasDoorLight"];
                    room.IsOpenKitchen = (bool)downloadRoom["IsOpenKitchen"];
                    room.IsSouthward = (bool)downloadRoom["IsSouthward"];
                    room.isLocked = (bool)downloadRoom["IsLocked"];
                    // Load values go through Convert.ToSingle, which accepts any numeric type the
                    // service returns.
                    room.CoolBurthen = System.Convert.ToSingle(downloadRoom["CoolBurthen"]);
                    room.HeatBurthen = System.Convert.ToSingle(downloadRoom["HeatBurthen"]);

                    // These counts come from the record and only bound the Search calls below.
                    // They are not stored on the room.
                    int outwallCount = (int)downloadRoom["OutWallsCount"];
                    int inwallCount = (int)downloadRoom["InWallsCount"];
                    int idacCount = (int)downloadRoom["IDACCount"];
                    int odacCount = (int)downloadRoom["ODACCount"];
                    int branchCount = (int)downloadRoom["BranchCount"];
                    int drawBaseCount = (int)downloadRoom["DrawBaseCount"];
                    #endregion

                    if (drawBaseCount > 0)
                    {
                        // Draw bases are searched under this room's service ID, which is the ID
                        // parameter, together with floorID and projectID.
                        int[] drawBaseIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchDrawBases(drawBaseCount, ID, floorID, projectID);
                        if (drawBaseIDs != null)
                        {
                            for (int i = 0; i < drawBaseIDs.Length; i++)
                            {
                                DrawBase df = DownloadOneDrawBase(drawBaseIDs[i], ID, floorID, projectID, withACs);
                                room.AllDrawBase.Add(df);
                            }
                        }
                    }
                    // Inner and outer walls are fetched in one search over their summed count.
                    // Each record's "IsInWall" flag then decides which list it joins, and within a
                    // list the order follows the order of the IDs the search returns.
                    int wallCount = outwallCount + inwallCount;
                    if (wallCount > 0)
                    {
                        // Example: a room uploaded with 4 outer and 2 inner walls searches for 6
                        // wall IDs in one call.
                        int[] wallIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchWalls(wallCount, ID, floorID, projectID);
                        if (wallIDs != null)
                        {
                            for (int i = 0; i < wallIDs.Length; i++)
                            {
                                bool isInWall;
                                // When DownloadOneWall fails it returns null with isInWall false,
                                // so the null is added to AllOWall.
                                WallUnit wu = DownloadOneWall(wallIDs[i], ID, out isInWall, floorID, projectID, withACs);
                                if (isInWall)
                                {
                                    room.AllIWall.Add(wu);
                                }
                                else
                                {
                                    room.AllOWall.Add(wu);
                                }
                            }
                        }
                    }
                    // Without units, the room's three unit lists become fresh empty lists.
                    if (withACs)
                    {
                        if (idacCount > 0)
                        {
                            // Indoor units, outdoor units and branch joints are each searched
                            // under the room's service ID and appended in the order their IDs come
                            // back. Failed ones are appended as null.
                            int[] idacIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchIndoorACs(idacCount, ID, floorID, projectID);
                            if (idacIDs != null)
                            {
                                for (int i = 0; i < idacIDs.Length; i++)
                                {
                                    IDACUnit idac = DownloadOneIndoorAC(idacIDs[i], ID, floorID, projectID, withACs);
                                    room.IDACUnitList.Add(idac);
                                }
                            }
                        }
                        if (odacCount > 0)
                        {
                            int[] odacIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchOutdoorACs(odacCount, ID, floorID, projectID);
                            if (odacIDs != null)
                            {
                                for (int i = 0; i < odacIDs.Length; i++)
                                {
                                    ODACUnit odac = DownloadOneOutdoorAC(odacIDs[i], ID, floorID, projectID, withACs);
                                    room.ODACUnitList.Add(odac);
                                }
                            }
                        }
                        if (branchCount > 0)
                        {
                            int[] branchIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchBranchs(branchCount, ID, floorID, projectID);
                            if (branchIDs != null)
                            {
                                for (int i = 0; i < branchIDs.Length; i++)
                                {
                                    BranchUnit branch = DownloadOneBranch(branchIDs[i], ID, floorID, projectID, withACs);
                                    room.BranchUnitList.Add(branch);
                                }
                            }
                        }
                    }
                    else
                    {
                        room.IDACUnitList = new List<IDACUnit>();
                        room.ODACUnitList = new List<ODACUnit>();
                        room.BranchUnitList = new List<BranchUnit>();
                    }
                    // Area is assigned after Init, so the stored value is the one that remains
                    // whatever Init sets. Moving this line above Init would let Init change it.
                    room.Init();
                    room.Area = System.Convert.ToSingle(downloadRoom["Area"]);
                    return room;
                }
                // A missing room record yields null, which the caller adds to AllRoomUnit.
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中下载房间信息时出现问题,DownloadOneRoom()."+ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends one room-shape piece under its room, floor and project IDs. IsTriangle is true
        /// only for the Triangle form type.
        /// </summary>
        private static void UploadOneDrawBase(DrawBase currDrawBase, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> uploadDrawBase = new Dictionary<string, object>();
                if (currDrawBase != null)
                {
                    #region Assignment
                    // Num and RoomNum are the piece's own numbers. The three parent IDs are added
                    // at the end of the record.
                    uploadDrawBase.Add("Num", currDrawBase.Num);
                    uploadDrawBase.Add("RoomNum", currDrawBase.RoomNum);
                    switch (currDrawBase.DrawFormType)
                    {
                        case DrawFormTypeEnum.None:
                            uploadDrawBase.Add("IsTriangle", false);
                            uploadDrawBase.Add("TriangleType", 0);
                            break;
                        case DrawFormTypeEnum.Rectangle:
                            uploadDrawBase.Add("IsTriangle", false);
                            uploadDrawBase.Add("TriangleType", 0);
                            break;
                        case DrawFormTypeEnum.Triangle:
                            uploadDrawBase.Add("IsTriangle", true);
                            // This cast has the same requirement: a Triangle form type must come
                            // with a DrawTriangle instance.
                            DrawTriangle DT = (DrawTriangle)currDrawBase;
                            uploadDrawBase.Add("TriangleType", (int)DT.TriangleForm);
                            break;
                        // A form type outside the three named cases falls to default and sends the
                        // same values as None and Rectangle: IsTriangle false and TriangleType 0.
                        default:
                            uploadDrawBase.Add("IsTriangle", false);
                            uploadDrawBase.Add("TriangleType", 0);
                            break;
                    }
                    // DrawType is the enum's int value. DownloadOneDrawBase builds a rectangle for
                    // 1 and a triangle for 2, and returns null for 0 or any other value.
                    uploadDrawBase.Add("DrawType", (int)currDrawBase.DrawFormType);
                    uploadDrawBase.Add("LocationX", currDrawBase.Origin.X);
                    uploadDrawBase.Add("LocationY", currDrawBase.Origin.Y);
                    // DownloadOneDrawBase unboxes Width, Length and the two ForSize values as int,
                    // so the service must return ints for them.
                    uploadDrawBase.Add("Width", currDrawBase.Width);
                    uploadDrawBase.Add("Length", currDrawBase.Length);
                    uploadDrawBase.Add("LengthForSize", currDrawBase.LengthForSize);
                    uploadDrawBase.Add("WidthForSize", currDrawBase.WidthForSize);
                    uploadDrawBase.Add("ParentRoomID", roomID);
                    uploadDrawBase.Add("ParentFloorID", floorID);
                    uploadDrawBase.Add("ParentProjectID", projectID);
                    #endregion
                    // The ID the service returns is not kept, because no record is stored under a
                    // draw base.
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadOneDrawBase(uploadDrawBase);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneDrawBase()."+ex.ToString());
            }
        }

        /// <summary>
        /// Fetches one room-shape piece. It builds a DrawRectangle for DrawType 1 or a DrawTriangle
        /// for DrawType 2 and fills the same number, position and size fields on both, and the
        /// triangle also gets TriangleForm from TriangleType. Returns null for type 0, any other
        /// type, a missing record or an exception.
        /// </summary>
        private static DrawBase DownloadOneDrawBase(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> downloadDrawBase = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneDrawBase(ID);
                if (downloadDrawBase != null)
                {
                    // A DrawType outside 1 and 2 leaves the switch and returns null, and the
                    // caller adds that null to AllDrawBase.
                    switch ((int)downloadDrawBase["DrawType"])
                    {
                        // Type 0 returns before any other key is read, so such a record needs no
                        // further keys.
                        case 0:
                            return null;
                        case 1:
                            // Example: a record with DrawType 1, Width 300 and Length 400 gives a
                            // DrawRectangle with those sizes. TriangleType is not read on this
                            // path.
                            DrawRectangle DR = new DrawRectangle();
                            DR.Num = (int)downloadDrawBase["Num"];
                            DR.RoomNum = (int)downloadDrawBase["RoomNum"];
                            Point DROrigin = new Point((int)downloadDrawBase["LocationX"], (int)downloadDrawBase["LocationY"]);
                            DR.Origin = DROrigin;
                            DR.Width = (int)downloadDrawBase["Width"];
                            DR.Length = (int)downloadDrawBase["Length"];
                            DR.LengthForSize = (int)downloadDrawBase["LengthForSize"];
                            DR.WidthForSize = (int)downloadDrawBase["WidthForSize"];
                            return DR;
                        case 2:
                            // The triangle path repeats the rectangle's assignments and then reads
                            // TriangleType, which UploadOneDrawBase fills from TriangleForm only
                            // for triangles and sets to 0 otherwise.
                            DrawTriangle DT = new DrawTriangle();
                            DT.Num = (int)downloadDrawBase["Num"];
                            DT.RoomNum = (int)downloadDrawBase["RoomNum"];
                            Point DTOrigin = new Point((int)downloadDrawBase["LocationX"], (int)downloadDrawBase["LocationY"]);
                            DT.Origin = DTOrigin;
                            DT.Width = (int)downloadDrawBase["Width"];
                            DT.Length = (int)downloadDrawBase["Length"];
                            DT.LengthForSize = (int)downloadDrawBase["LengthForSize"];
                            DT.WidthForSize = (int)downloadDrawBase["WidthForSize"];
                            // An unknown triangle code leaves TriangleForm at DrawTriangle's
                            // default.
                            switch ((int)downloadDrawBase["TriangleType"])
                            {
                                // Codes 0 to 4 map to TriangleForm members. The upload sends the
                                // enum's integer value, so the enum's numbering must match these
                                // cases.
                                case 0:
                                    DT.TriangleForm = TriangleFormEnum.None;
                                    break;
                                case 1:
                                    DT.TriangleForm = TriangleFormEnum.BR;
                                    break;
                                case 2:
                                    DT.TriangleForm = TriangleFormEnum.BL;
                                    break;
                                case 3:
                                    DT.TriangleForm = TriangleFormEnum.TR;
                                    break;
                                case 4:
                                    DT.TriangleForm = TriangleFormEnum.TL;
                                    break;
                            }
                            return DT;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneDrawBase()."+ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends one outdoor unit, its nearest outer wall if it has one, and then its connect
        /// points. Failures are logged with the message text only.
        /// </summary>
        private static void UploadOneOutdoorAC(ODACUnit currODACUnit, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> uploadODAC = new Dictionary<string, object>();
                if (currODACUnit != null)
                {
                    #region Assignment
                    // Num, RoomNum and floorNum are the unit's own numbers. The record links to
                    // its parents through the ParentRoomID, ParentFloorID and ParentProjectID keys
                    // added below.
                    uploadODAC.Add("Num", currODACUnit.Num);
                    uploadODAC.Add("RoomNum", currODACUnit.RoomNum);
                    uploadODAC.Add("FloorNum", currODACUnit.floorNum);
                    uploadODAC.Add("WidthX", currODACUnit.WidthX);
                    uploadODAC.Add("LengthY", currODACUnit.LengthY);
                    uploadODAC.Add("LocationX", currODACUnit.Origin.X);
                    uploadODAC.Add("LocationY", currODACUnit.Origin.Y);
                    uploadODAC.Add("Width", currODACUnit.Width);
                    uploadODAC.Add("Length", currODACUnit.Length);
                    uploadODAC.Add("Corner", currODACUnit.Corner);
                    // OutdoorID holds the unit's own ID field, which DownloadOneOutdoorAC restores
                    // into ID. It is not the service record ID that the upload call returns.
                    uploadODAC.Add("OutdoorID", currODACUnit.ID);
                    // Null texts are replaced by placeholders because the service record needs a
                    // value for every key. DownloadOneOutdoorAC turns a placeholder back into null
                    // only where it compares against the same text.
                    uploadODAC.Add("OutdoorSerial", currODACUnit.Serial == null ? "ASerial" : currODACUnit.Serial);
                    uploadODAC.Add("OutdoorSubSerial", currODACUnit.SubSerial == null ? "SuperSubSerial" : currODACUnit.SubSerial);
                    uploadODAC.Add("OutdoorModel", currODACUnit.Model == null ? "未知型号" : currODACUnit.Model);
                    uploadODAC.Add("ImageName", currODACUnit.ImgName == null ? "outdoor" : currODACUnit.ImgName);
                    uploadODAC.Add("SystemNum", currODACUnit.SystemNum == null ? "firstSystem" : currODACUnit.SystemNum);
                    // Direction is fanDirection's integer value. The download maps 0 to 4 back to
                    // members and leaves other values at the default.
                    uploadODAC.Add("Direction", (int)currODACUnit.fanDirection);
                    uploadODAC.Add("IsInside", currODACUnit.IsOnTheInside);
                    // The two distances are read back through Convert.ToSingle, and the two IsSet
                    // flags by direct bool unboxing.
                    uploadODAC.Add("LengthToIDAC", currODACUnit.LengthToFarIDAC);
                    uploadODAC.Add("HeightToIDAC", currODACUnit.HighToIDAC);
                    uploadODAC.Add("IsSetLength", currODACUnit.isSetlength);
                    uploadODAC.Add("IsSetHeight", currODACUnit.isSetHeight);
                    // ConnPointCount is the size of connectPointList, or 0 for null.
                    // DownloadOneOutdoorAC uses it to bound SearchConnectPoints.
                    uploadODAC.Add("ConnPointCount", currODACUnit.connectPointList == null ? 0 : currODACUnit.connectPointList.Count);
                    uploadODAC.Add("ParentRoomID", roomID);
                    uploadODAC.Add("ParentFloorID", floorID);
                    uploadODAC.Add("ParentProjectID", projectID);
                    uploadODAC.Add("Generation", currODACUnit.Generation);
                    // A null Level is sent as "none" and comes back as that text.
                    uploadODAC.Add("Level", currODACUnit.Level == null ? "none" : currODACUnit.Level);                   
                    if (currODACUnit.MixDistanceOWall != null)
                    {
                        WallUnit tempWall = currODACUnit.MixDistanceOWall;
                        // The nearest outer wall goes up through the ordinary wall path, with num
                        // 1 and isInWall false, and the returned record ID is stored in
                        // "OutWallID". This call must come before UploadOneOutdoorAC because that
                        // ID has to be in the dictionary first.
                        int wallID = UploadOneWall(tempWall, 1, false, roomID, floorID, projectID, withACs);
                        uploadODAC.Add("OutWallID", wallID);
                    }
                    else
                    {
                        // A unit with no nearest wall is recorded with OutWallID 0, which
                        // DownloadOneOutdoorAC reads back as a null MixDistanceOWall.
                        uploadODAC.Add("OutWallID", 0);
                    }

                    #endregion
                    // Connect points reference this outdoor-unit ID, so the unit record is sent
                    // before its points.
                    int odacID = DranoRen.ServiceFacade.ServiceBase.Face.UploadOneOutdoorAC(uploadODAC);

                    if (currODACUnit.connectPointList != null)
                    {
                        for (int i = 0; i < currODACUnit.connectPointList.Count; i++)
                        {
                            ConnectPoint tempConnPoint = currODACUnit.connectPointList[i];
                            // The three flags mark the parent kind, with exactly one true: outdoor
                            // unit, indoor unit or branch. DownloadOneOutdoorAC searches with the
                            // same flag triple, so the two calls must stay in step.
                            UploadOneConnectPoint(tempConnPoint, i, odacID, floorID, projectID, true, false, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneOutdoorAC()."+ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds one outdoor unit. Placeholder texts become null, and a wall ID of 0 or less
        /// leaves MixDistanceOWall null.
        /// </summary>
        private static ODACUnit DownloadOneOutdoorAC(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                // The unit is created before the fetch. Connect points are appended to the list a
                // new ODACUnit already holds.
                ODACUnit odac = new ODACUnit();
                Dictionary<string, object> downloadODAC = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneOutdoorAC(ID);
                if (downloadODAC != null)
                {
                    #region Assignment
                    // A downloaded unit does not start out frame-selected.
                    odac.IsFrameChoose = false;
                    // Numbers, sizes and Corner are unboxed directly as int. Each must be present
                    // and stored as an int, or the whole unit comes back null.
                    odac.Num = (int)downloadODAC["Num"];
                    odac.RoomNum = (int)downloadODAC["RoomNum"];
                    odac.floorNum = (int)downloadODAC["FloorNum"];
                    odac.WidthX = (int)downloadODAC["WidthX"];
                    odac.LengthY = (int)downloadODAC["LengthY"];
                    Point odacOrigin = new Point((int)downloadODAC["LocationX"], (int)downloadODAC["LocationY"]);
                    odac.Origin = odacOrigin;
                    odac.Width = (int)downloadODAC["Width"];
                    odac.Length = (int)downloadODAC["Length"];
                    odac.Corner = (int)downloadODAC["Corner"];
                    // ID is restored from OutdoorID, the unit's own ID field. The record ID used
                    // for the child searches is the ID parameter.
                    odac.ID = (int)downloadODAC["OutdoorID"];
                    odac.Generation = (int)downloadODAC["Generation"];
                    odac.Level = (string)downloadODAC["Level"];
                    // Upload writes the text "ASerial" in place of a null outdoor serial, and this
                    // check turns it back into null. A real serial equal to that text would also
                    // come back as null.
                    if ((string)downloadODAC["OutdoorSerial"] == "ASerial")
                    {
                        odac.Serial = null;
                    }
                    else
                    {
                        odac.Serial = (string)downloadODAC["OutdoorSerial"];
                    }
                    // "SuperSubSerial" is the placeholder for a null sub-serial, and the indoor
                    // side uses the same text.
                    if ((string)downloadODAC["OutdoorSubSerial"] == "SuperSubSerial")
                    {
                        odac.SubSerial = null;
                    }
                    else
                    {
                        odac.SubSerial = (string)downloadODAC["OutdoorSubSerial"];
                    }
                    if ((string)downloadODAC["OutdoorModel"] == "NB123")
                    {
                        odac.Model = null;
                    }
                    else
                    {
                        odac.Model = (string)downloadODAC["OutdoorModel"];
                    }
                    // "outdoor" is the placeholder for a null image name.
                    if ((string)downloadODAC["ImageName"] == "outdoor")
                    {
                        odac.ImgName = null;
                    }
                    else
                    {
                        odac.ImgName = (string)downloadODAC["ImageName"];
                    }
                    // "firstSystem" stands for a null outdoor system number, as written in
                    // UploadOneOutdoorAC.
                    if ((string)downloadODAC["SystemNum"] == "firstSystem")
                    {
                        odac.SystemNum = null;
                    }
                    else
                    {
                        odac.SystemNum = (string)downloadODAC["SystemNum"];
                    }                    
                    // Unknown direction codes leave fanDirection at its default.
                    switch ((int)downloadODAC["Direction"])
                    {
                        case 0:
                            odac.fanDirection = DirectionEnum.None;
                            break;
                        case 1:
                            odac.fanDirection = DirectionEnum.Top;
                            break;
                        case 2:
                            odac.fanDirection = DirectionEnum.Bottom;
                            break;
                        case 3:
                            odac.fanDirection = DirectionEnum.Left;
                            break;
                        case 4:
                            odac.fanDirection = DirectionEnum.Right;
                            break;
                    }
                    // IsOnTheInside comes back from the IsInside key by direct bool unboxing.
                    odac.IsOnTheInside = (bool)downloadODAC["IsInside"];
                    // Lengths go through Convert.ToSingle, which accepts any numeric type the
                    // service returns.
                    odac.LengthToFarIDAC = System.Convert.ToSingle(downloadODAC["LengthToIDAC"]);
                    odac.HighToIDAC = System.Convert.ToSingle(downloadODAC["HeightToIDAC"]);
                    odac.isSetlength = (bool)downloadODAC["IsSetLength"];
                    odac.isSetHeight = (bool)downloadODAC["IsSetHeight"];
                    int outWallID = (int)downloadODAC["OutWallID"];
                    if (outWallID > 0)
                    {
                        bool isInWall;
                        // The nearest outer wall is kept as its own wall record, and the outdoor
                        // unit holds only that record's ID. An ID of 0 means "no wall".
                        // UploadOneWall also returns 0 when it fails, so a failed wall upload
                        // reads back here as no wall at all.
                        WallUnit wu = DownloadOneWall(outWallID, roomID, out isInWall, floorID, projectID, withACs);
                        odac.MixDistanceOWall = wu;
                    }
                    else
                    {
                        odac.MixDistanceOWall = null;
                    }
                    int connPointCount = (int)downloadODAC["ConnPointCount"];
                    if (connPointCount > 0)
                    {
                        // The flag triple (true, false, false) must match the one
                        // UploadOneOutdoorAC used. With a different triple the search would look
                        // under another parent kind.
                        int[] connPointIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchConnectPoints(connPointCount, ID,floorID, projectID, true, false, false);
                        if (connPointIDs != null)
                        {
                            for (int i = 0; i < connPointIDs.Length; i++)
                            {
                                // Each point is rebuilt with this unit's record ID as its parent,
                                // the same parentID that UploadOneOutdoorAC passed for it. A
                                // failed point is appended as null.
                                ConnectPoint cpt = DownloadOneConnectPoint(connPointIDs[i], ID,floorID, projectID, true, false, false);
                                odac.connectPointList.Add(cpt);
                            }
                        }
                    }
                    #endregion
                    return odac;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneOutdoorAC()."+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends one indoor unit followed by its connect points, which are flagged as indoor-unit
        /// points.
        /// </summary>
        private static void UploadOneIndoorAC(IDACUnit currIDACUnit, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> uploadIDAC = new Dictionary<string, object>();
                if (currIDACUnit != null)
                {
                    #region Assignment
                    // Unlike the outdoor record, this record has no RoomNum key. The room link is
                    // only the ParentRoomID key.
                    uploadIDAC.Add("Num", currIDACUnit.Num);
                    uploadIDAC.Add("FloorNum", currIDACUnit.floorNum);
                    uploadIDAC.Add("WidthX", currIDACUnit.WidthX);
                    uploadIDAC.Add("LengthY", currIDACUnit.LengthY);
                    uploadIDAC.Add("LocationX", currIDACUnit.Origin.X);
                    uploadIDAC.Add("LocationY", currIDACUnit.Origin.Y);
                    uploadIDAC.Add("Width", currIDACUnit.Width);
                    uploadIDAC.Add("Length", currIDACUnit.Length);
                    uploadIDAC.Add("Corner", currIDACUnit.Corner);
                    // IndoorID holds the unit's own ID field, which is restored into ID on
                    // download. The record ID returned by the upload call is a different value.
                    uploadIDAC.Add("IndoorID", currIDACUnit.ID);
                    // Null indoor texts are sent as placeholders. "AASerial", "SuperSubSerial",
                    // "indoor" and "secondSystem" are mapped back to null on download.
                    uploadIDAC.Add("IndoorSerial", currIDACUnit.Serial == null ? "AASerial" : currIDACUnit.Serial);
                    uploadIDAC.Add("IndoorSubSerial", currIDACUnit.SubSerial == null ? "SuperSubSerial" : currIDACUnit.SubSerial);
                    uploadIDAC.Add("IndoorModel", currIDACUnit.Model == null ? "未知型号" : currIDACUnit.Model);
                    uploadIDAC.Add("ImageName", currIDACUnit.ImgName == null ? "indoor" : currIDACUnit.ImgName);
                    uploadIDAC.Add("SystemNum", currIDACUnit.SystemNum == null ? "secondSystem" : currIDACUnit.SystemNum);
                    // Direction is fanDirection's integer value, and DownloadOneIndoorAC maps 0 to
                    // 4 back to members.
                    uploadIDAC.Add("Direction", (int)currIDACUnit.fanDirection);
                    uploadIDAC.Add("ConnPointCount", currIDACUnit.connectPointList == null ? 0 : currIDACUnit.connectPointList.Count);
                    uploadIDAC.Add("ParentRoomID", roomID);
                    uploadIDAC.Add("ParentFloorID", floorID);
                    uploadIDAC.Add("ParentProjectID", projectID);
                    uploadIDAC.Add("Generation", currIDACUnit.Generation);
                    // A null Level is sent as a fixed text and is not reversed on download.
                    uploadIDAC.Add("Level", currIDACUnit.Level == null ? "未知套餐" : currIDACUnit.Level);
                    #endregion
                    // Connect points reference this indoor-unit ID, so the unit record is sent
                    // before its points.
                    int idacID = DranoRen.ServiceFacade.ServiceBase.Face.UploadOneIndoorAC(uploadIDAC);

                    if (currIDACUnit.connectPointList != null)
                    {
                        for (int i = 0; i < currIDACUnit.connectPointList.Count; i++)
                        {
                            ConnectPoint tempConnPoint = currIDACUnit.connectPointList[i];
                            // Each point's parent is the indoor record ID just returned, and the
                            // triple (false, true, false) marks it as an indoor-unit point for
                            // SearchConnectPoints.
                            UploadOneConnectPoint(tempConnPoint, i, idacID, floorID, projectID, false, true, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneIndoorAC()."+ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds one indoor unit and its connect points.
        /// </summary>
        private static IDACUnit DownloadOneIndoorAC(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                IDACUnit idac = new IDACUnit();
                // A new Guid is assigned on every download, so IDACUnitId does not survive a round
                // trip through the service. It is set before the fetch, and a missing record drops
                // the object anyway.
                idac.IDACUnitId = Guid.NewGuid();
                Dictionary<string, object> downloadIDAC = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneIndoorAC(ID);
                if (downloadIDAC != null)
                {
                    #region Assignment
                    // All number and size keys are unboxed as int, so any missing or differently
                    // typed key makes this unit come back null.
                    idac.Num = (int)downloadIDAC["Num"];
                    idac.floorNum = (int)downloadIDAC["FloorNum"];
                    idac.WidthX = (int)downloadIDAC["WidthX"];
                    idac.LengthY = (int)downloadIDAC["LengthY"];
                    Point idacOrigin = new Point((int)downloadIDAC["LocationX"], (int)downloadIDAC["LocationY"]);
                    idac.Origin = idacOrigin;
                    idac.Width = (int)downloadIDAC["Width"];
                    idac.Length = (int)downloadIDAC["Length"];
                    idac.Corner = (int)downloadIDAC["Corner"];
                    idac.ID = (int)downloadIDAC["IndoorID"];
                    idac.Generation = (int)downloadIDAC["Generation"];
                    idac.Level = (string)downloadIDAC["Level"];
                    // "AASerial" is the placeholder written for a null indoor serial. It is
                    // compared here to restore null.
                    if ((string)downloadIDAC["IndoorSerial"] == "AASerial")
                    {
                        idac.Serial = null;
                    }
                    else
                    {
                        idac.Serial = (string)downloadIDAC["IndoorSerial"];
                    }
                    if ((string)downloadIDAC["IndoorSubSerial"] == "SuperSubSerial")
                    {
                        idac.SubSerial = null;
                    }
                    else
                    {
                        idac.SubSerial = (string)downloadIDAC["IndoorSubSerial"];
                    }
                    if ((string)downloadIDAC["IndoorModel"] == "OhMyGod")
                    {
                        idac.Model = null;
                    }
                    else
                    {
                        idac.Model = (string)downloadIDAC["IndoorModel"];
                    }
                    // "indoor" is the placeholder for a null image name.
                    if ((string)downloadIDAC["ImageName"] == "indoor")
                    {
                        idac.ImgName = null;
                    }
                    else
                    {
                        idac.ImgName = (string)downloadIDAC["ImageName"];
                    }
                    // "secondSystem" stands for a null indoor system number, as written in
                    // UploadOneIndoorAC.
                    if ((string)downloadIDAC["SystemNum"] == "secondSystem")
                    {
                        idac.SystemNum = null;
                    }
                    else
                    {
                        idac.SystemNum = (string)downloadIDAC["SystemNum"];
                    }
                    // Direction codes 0 to 4 map to members. Any other code leaves fanDirection at
                    // its default.
                    switch ((int)downloadIDAC["Direction"])
                    {
                        case 0:
                            idac.fanDirection = DirectionEnum.None;
                            break;
                        case 1:
                            idac.fanDirection = DirectionEnum.Top;
                            break;
                        case 2:
                            idac.fanDirection = DirectionEnum.Bottom;
                            break;
                        case 3:
                            idac.fanDirection = DirectionEnum.Left;
                            break;
                        case 4:
                            idac.fanDirection = DirectionEnum.Right;
                            break;
                    }
                    int connPointCount = (int)downloadIDAC["ConnPointCount"];
                    if (connPointCount > 0)
                    {
                        // The triple (false, true, false) marks indoor-unit connect points, the
                        // same as UploadOneIndoorAC.
                        int[] connPointIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchConnectPoints(connPointCount, ID, floorID, projectID, false, true, false);
                        if (connPointIDs != null)
                        {
                            for (int i = 0; i < connPointIDs.Length; i++)
                            {
                                ConnectPoint cpt = DownloadOneConnectPoint(connPointIDs[i], ID, floorID, projectID, false, true, false);
                                // Failed points are appended as null, in the order the search
                                // returned their IDs.
                                idac.connectPointList.Add(cpt);
                            }
                        }
                    }
                    #endregion
                    return idac;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneIndoorAC()."+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends one wall, its windows and then its doors. Returns the wall's service ID, or 0 when
        /// the wall is null or the upload fails.
        /// </summary>
        private static int UploadOneWall(WallUnit currWallUnit, int num, bool isInWall, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                // A repeated key would throw, and the method would return 0 as if no wall existed.
                Dictionary<string, object> uploadWall = new Dictionary<string, object>();
                if (currWallUnit != null)
                {
                    #region Assignment
                    // Num and RoomNum are the wall's own numbers. The parent IDs are added at the
                    // end.
                    uploadWall.Add("Num", currWallUnit.Num);
                    uploadWall.Add("RoomNum", currWallUnit.RoomNum);
                    uploadWall.Add("LocationX", currWallUnit.Origin.X);
                    uploadWall.Add("LocationY", currWallUnit.Origin.Y);
                    // WallHeight is sent under the key Height, and DownloadOneWall reads Height
                    // back into WallHeight.
                    uploadWall.Add("Height", currWallUnit.WallHeight);
                    uploadWall.Add("Length", currWallUnit.Length);
                    uploadWall.Add("Thickness", currWallUnit.Thickness);
                    // Direction is WallForm's integer value and WallType is its own enum's
                    // integer. The download maps Direction 0 to 4 and WallType 0 to 2.
                    uploadWall.Add("Direction", (int)currWallUnit.WallForm);
                    uploadWall.Add("WallType", (int)currWallUnit.WallType);
                    uploadWall.Add("IsUnite", currWallUnit.IsUnite);
                    uploadWall.Add("IsNeat", currWallUnit.IsNeat);
                    // IsInWall comes from the argument, not from the wall, so each caller decides
                    // which list the wall rejoins on download.
                    uploadWall.Add("IsInWall", isInWall);
                    uploadWall.Add("DrawBaseCount", currWallUnit.DrawBaseList == null ? 0 : currWallUnit.DrawBaseList.Count);
                    // WindowCount and DoorCount bound the window and door searches in
                    // DownloadOneWall. Null lists count as 0.
                    uploadWall.Add("WindowCount", currWallUnit.WindowUnitList == null ? 0 : currWallUnit.WindowUnitList.Count);
                    uploadWall.Add("DoorCount", currWallUnit.DoorUnitList == null ? 0 : currWallUnit.DoorUnitList.Count);
                    uploadWall.Add("ParentRoomID", roomID);
                    uploadWall.Add("ParentFloorID", floorID);
                    uploadWall.Add("ParentProjectID", projectID);
                    #endregion
                    // Windows and doors need this wall ID as their parent, so the wall record goes
                    // up before them.
                    int wallID = DranoRen.ServiceFacade.ServiceBase.Face.UploadOneWall(uploadWall);

                    if (currWallUnit.WindowUnitList != null)
                    {
                        for (int i = 0; i < currWallUnit.WindowUnitList.Count; i++)
                        {
                            WindowUnit tempWindow = currWallUnit.WindowUnitList[i];
                            // Windows go up before doors. Each gets the wall ID just returned as
                            // ParentWallID, plus room, floor and project IDs.
                            UploadOneWindow(tempWindow, i, wallID, roomID, floorID, projectID, withACs);
                        }
                    }
                    if (currWallUnit.DoorUnitList != null)
                    {
                        for (int i = 0; i < currWallUnit.DoorUnitList.Count; i++)
                        {
                            DoorUnit tempDoor = currWallUnit.DoorUnitList[i];
                            UploadOneDoor(tempDoor, i, wallID, roomID, floorID, projectID, withACs);
                        }
                    }
                    // UploadOneRoom does not use this value, while UploadOneOutdoorAC stores it as
                    // OutWallID.
                    return wallID;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneWall()."+ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Rebuilds one wall, its windows and its doors. isInWall tells the caller which list the
        /// wall belongs in.
        /// </summary>
        private static WallUnit DownloadOneWall(int ID, int roomID, out bool isInWall, int floorID, int projectID, bool withACs)
        {
            try
            {
                // The wall is created before the fetch. Windows and doors are appended to the
                // lists a new WallUnit already holds.
                WallUnit wu = new WallUnit();
                Dictionary<string, object> downloadWall = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneWall(ID);
                if (downloadWall != null)
                {
                    #region Assignment
                    wu.Num = (int)downloadWall["Num"];
                    wu.RoomNum = (int)downloadWall["RoomNum"];
                    Point wuOrigin = new Point((int)downloadWall["LocationX"], (int)downloadWall["LocationY"]);
                    wu.Origin = wuOrigin;
                    // Height, Length and Thickness are unboxed as int, so they must be stored as
                    // ints.
                    wu.WallHeight = (int)downloadWall["Height"];
                    wu.Length = (int)downloadWall["Length"];
                    wu.Thickness = (int)downloadWall["Thickness"];
                    // Unknown codes leave WallForm at its default. The same applies to WallType
                    // below.
                    switch ((int)downloadWall["Direction"])
                    {
                        case 0:
                            wu.WallForm = DirectionEnum.None;
                            break;
                        case 1:
                            wu.WallForm = DirectionEnum.Top;
                            break;
                        case 2:
                            wu.WallForm = DirectionEnum.Bottom;
                            break;
                        case 3:
                            wu.WallForm = DirectionEnum.Left;
                            break;
                        case 4:
                            wu.WallForm = DirectionEnum.Right;
                            break;
                    }
                    switch ((int)downloadWall["WallType"])
                    {
                        case 0:
                            wu.WallType = WallTypeEnum.None;
                            break;
                        case 1:
                            wu.WallType = WallTypeEnum.IW;
                            break;
                        case 2:
                            wu.WallType = WallTypeEnum.OW;
                            break;
                    }
                    // The out flag is set only on the success path here. The other paths set it
                    // false before returning.
                    isInWall = (bool)downloadWall["IsInWall"];
                    // IsUnite and IsNeat are restored by direct bool unboxing.
                    wu.IsUnite = (bool)downloadWall["IsUnite"];
                    wu.IsNeat = (bool)downloadWall["IsNeat"];

                    int windowCount = (int)downloadWall["WindowCount"];
                    int doorCount = (int)downloadWall["DoorCount"];
                    #endregion

                    if (windowCount > 0)
                    {
                        // Windows are searched under this wall's record ID plus room, floor and
                        // project IDs. This is the same chain UploadOneWall wrote as their parent
                        // keys.
                        int[] windowIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchWindows(windowCount, ID, roomID, floorID, projectID);
                        if (windowIDs != null)
                        {
                            for (int i = 0; i < windowIDs.Length; i++)
                            {
                                // A failed window download appends null to WindowUnitList, and
                                // doors below behave the same way.
                                WindowUnit wu2 = DownloadOneWindow(windowIDs[i], ID, roomID, floorID, projectID, withACs);
                                wu.WindowUnitList.Add(wu2);
                            }
                        }
                    }
                    if (doorCount > 0)
                    {
                        int[] doorIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchDoors(doorCount, ID, roomID, floorID, projectID);
                        if (doorIDs != null)
                        {
                            for (int i = 0; i < doorIDs.Length; i++)
                            {
                                DoorUnit wu2 = DownloadOneDoor(doorIDs[i], ID, roomID, floorID, projectID, withACs);
                                wu.DoorUnitList.Add(wu2);
                            }
                        }
                    }
                    return wu;
                }
                // An out parameter must be assigned on every return path, so a missing record
                // reports false.
                isInWall = false;
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneWall()."+ex.ToString());
                // This assignment is also required for the method to compile on the exception
                // path.
                isInWall = false;
                return null;
            }
        }

        /// <summary>
        /// Sends one door with its list position as Num, its position, size, thickness and facing,
        /// and its wall, room, floor and project IDs. Nothing is uploaded under a door, so the
        /// returned record ID is not kept.
        /// </summary>
        private static void UploadOneDoor(DoorUnit currDoorUnit, int num, int wallID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> uploadDoor = new Dictionary<string, object>();
                if (currDoorUnit != null)
                {
                    #region Assignment
                    // The door's position in its wall's list is sent as Num, not a field of the
                    // door. DownloadOneDoor does not read Num back.
                    uploadDoor.Add("Num", num);
                    uploadDoor.Add("LocationX", currDoorUnit.Origin.X);
                    uploadDoor.Add("LocationY", currDoorUnit.Origin.Y);
                    uploadDoor.Add("Width", currDoorUnit.Width);
                    uploadDoor.Add("Length", currDoorUnit.Lenght);
                    uploadDoor.Add("Thickness", currDoorUnit.Thickness);
                    // Direction is MyDoorForm's integer value, and DownloadOneDoor maps 0 to 4
                    // back to members.
                    uploadDoor.Add("Direction", (int)currDoorUnit.MyDoorForm);
                    uploadDoor.Add("ParentWallID", wallID);
                    uploadDoor.Add("ParentRoomID", roomID);
                    uploadDoor.Add("ParentFloorID", floorID);
                    uploadDoor.Add("ParentProjectID", projectID);
                    #endregion
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadOneDoor(uploadDoor);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneDoor()."+ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds a door's size and facing. Unknown direction codes leave MyDoorForm at its
        /// default.
        /// </summary>
        private static DoorUnit DownloadOneDoor(int ID,int wallID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                // Only position, size, thickness and facing are restored. Every other DoorUnit
                // field keeps the value a new DoorUnit has.
                DoorUnit du = new DoorUnit();
                Dictionary<string, object> downloadDoor = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneDoor(ID);
                if (downloadDoor != null)
                {
                    #region Assignment
                    // Every key is unboxed as int, so a missing or differently typed key ends in
                    // the catch and the method returns null.
                    Point duOrigin = new Point((int)downloadDoor["LocationX"], (int)downloadDoor["LocationY"]);
                    du.Origin = duOrigin;
                    du.Width = (int)downloadDoor["Width"];
                    du.Lenght = (int)downloadDoor["Length"];
                    du.Thickness = (int)downloadDoor["Thickness"];
                    switch ((int)downloadDoor["Direction"])
                    {
                        case 0:
                            du.MyDoorForm = DirectionEnum.None;
                            break;
                        case 1:
                            du.MyDoorForm = DirectionEnum.Top;
                            break;
                        case 2:
                            du.MyDoorForm = DirectionEnum.Bottom;
                            break;
                        case 3:
                            du.MyDoorForm = DirectionEnum.Left;
                            break;
                        case 4:
                            du.MyDoorForm = DirectionEnum.Right;
                            break;
                    }
                    #endregion
                    return du;
                }
                return null;
            }
            catch(Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneDoor()."+ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends one window under its wall, room, floor and project IDs.
        /// </summary>
        private static void UploadOneWindow(WindowUnit currWindowUnit, int num, int wallID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> uploadWindow = new Dictionary<string, object>();
                if (currWindowUnit != null)
                {
                    #region Assignment
                    uploadWindow.Add("Num", currWindowUnit.Num);
                    // OutWallNum carries the window's OWallNum number. It is separate from the
                    // ParentWallID key that links the record to its wall.
                    uploadWindow.Add("OutWallNum", currWindowUnit.OWallNum);
                    uploadWindow.Add("LocationX", currWindowUnit.Origin.X);
                    uploadWindow.Add("LocationY", currWindowUnit.Origin.Y);
                    // Direction is MyWindowForm's integer value, and the download maps 0 to 4 back
                    // to members.
                    uploadWindow.Add("Direction", (int)currWindowUnit.MyWindowForm);
                    uploadWindow.Add("Thickness", currWindowUnit.Thickness);
                    uploadWindow.Add("Width", currWindowUnit.Width);
                    uploadWindow.Add("Height", currWindowUnit.Height);
                    uploadWindow.Add("Length", currWindowUnit.Lenght);
                    // A null GlassLayer is sent as "threeDeep", which DownloadOneWindow turns back
                    // into null.
                    uploadWindow.Add("GlassLayer", currWindowUnit.GlassLayer == null ? "threeDeep" : currWindowUnit.GlassLayer);
                    uploadWindow.Add("ParentWallID", wallID);
                    uploadWindow.Add("ParentRoomID", roomID);
                    uploadWindow.Add("ParentFloorID", floorID);
                    uploadWindow.Add("ParentProjectID", projectID);
                    #endregion
                    // The returned ID is not kept, because nothing is stored under a window.
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadOneWindow(uploadWindow);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneWindow()."+ex.ToString());
            }
        }

        /// <summary>
        /// Fetches one window and restores its numbers, position, facing, sizes and glass layer.
        /// Returns null for a missing record or when a key is absent or of another type.
        /// </summary>
        private static WindowUnit DownloadOneWindow(int ID, int wallID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                WindowUnit wu = new WindowUnit();
                Dictionary<string, object> downloadWindow = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneWindow(ID);
                if (downloadWindow != null)
                {
                    #region Assignment
                    wu.Num = (int)downloadWindow["Num"];
                    wu.OWallNum = (int)downloadWindow["OutWallNum"];
                    Point wuOrigin = new Point((int)downloadWindow["LocationX"], (int)downloadWindow["LocationY"]);
                    wu.Origin = wuOrigin;
                    // Codes outside 0 to 4 leave MyWindowForm at its default.
                    switch ((int)downloadWindow["Direction"])
                    {
                        case 0:
                            wu.MyWindowForm = DirectionEnum.None;
                            break;
                        case 1:
                            wu.MyWindowForm = DirectionEnum.Top;
                            break;
                        case 2:
                            wu.MyWindowForm = DirectionEnum.Bottom;
                            break;
                        case 3:
                            wu.MyWindowForm = DirectionEnum.Left;
                            break;
                        case 4:
                            wu.MyWindowForm = DirectionEnum.Right;
                            break;
                    }
                    // Thickness, Width, Height and the length are unboxed as int under the same
                    // key names UploadOneWindow used.
                    wu.Thickness = (int)downloadWindow["Thickness"];
                    wu.Width = (int)downloadWindow["Width"];
                    wu.Height = (int)downloadWindow["Height"];
                    wu.Lenght = (int)downloadWindow["Length"];
                    // This reverses the "threeDeep" placeholder written by UploadOneWindow.
                    if ((string)downloadWindow["GlassLayer"] == "threeDeep")
                    {
                        wu.GlassLayer = null;
                    }
                    else
                    {
                        wu.GlassLayer = (string)downloadWindow["GlassLayer"];
                    }
                    #endregion
                    return wu;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneWindow()."+ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends one branch joint followed by its connect points, which are flagged as branch
        /// points.
        /// </summary>
        private static void UploadOneBranch(BranchUnit currBranchUnit, int num, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                Dictionary<string, object> uploadBranch = new Dictionary<string, object>();
                if (currBranchUnit != null)
                {
                    #region Assignment
                    // Num, RoomNum and floorNum are the joint's own numbers. The parent links go
                    // in the Parent keys below.
                    uploadBranch.Add("Num", currBranchUnit.Num);
                    uploadBranch.Add("RoomNum", currBranchUnit.RoomNum);
                    uploadBranch.Add("FloorNum", currBranchUnit.floorNum);
                    uploadBranch.Add("LocationX", currBranchUnit.Origin.X);
                    uploadBranch.Add("LocationY", currBranchUnit.Origin.Y);
                    uploadBranch.Add("Width", currBranchUnit.Width);
                    uploadBranch.Add("Length", currBranchUnit.Length);
                    uploadBranch.Add("Corner", currBranchUnit.Corner);
                    // BranchID is the joint's own ID field, which is restored into ID on download.
                    // It is not the record ID returned below.
                    uploadBranch.Add("BranchID", currBranchUnit.ID);
                    // Null branch texts are sent as "CSort", "NX123" and "thirdSystem", each of
                    // which DownloadOneBranch maps back to null.
                    uploadBranch.Add("BranchSort", currBranchUnit.Sort == null ? "CSort" : currBranchUnit.Sort);
                    uploadBranch.Add("BranchModel", currBranchUnit.Model == null ? "NX123" : currBranchUnit.Model);
                    uploadBranch.Add("IsInside", currBranchUnit.IsOnTheInside);
                    uploadBranch.Add("SystemNum", currBranchUnit.SystemNum == null ? "thirdSystem" : currBranchUnit.SystemNum);
                    uploadBranch.Add("ConnPointCount", currBranchUnit.connectPointList == null ? 0 : currBranchUnit.connectPointList.Count);
                    uploadBranch.Add("ParentRoomID", roomID);
                    uploadBranch.Add("ParentFloorID", floorID);
                    uploadBranch.Add("ParentProjectID", projectID);
                    uploadBranch.Add("Generation", currBranchUnit.Generation);
                    // Level uses the same placeholder as the indoor upload. DownloadOneBranch
                    // keeps it as stored rather than turning it back into null.
                    uploadBranch.Add("Level", currBranchUnit.Level == null ? "未知套餐" : currBranchUnit.Level);
                    #endregion
                    // Connect points reference this branch ID, so the branch record is sent before
                    // its points.
                    int branchID = DranoRen.ServiceFacade.ServiceBase.Face.UploadOneBranch(uploadBranch);

                    if (currBranchUnit.connectPointList != null)
                    {
                        for (int i = 0; i < currBranchUnit.connectPointList.Count; i++)
                        {
                            ConnectPoint tempConnPoint = currBranchUnit.connectPointList[i];
                            // Each point's parent is the branch record ID just returned, and the
                            // triple (false, false, true) marks it as a branch point.
                            UploadOneConnectPoint(tempConnPoint, i, branchID, floorID, projectID, false, false, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneBranch()."+ex.ToString());
            }
        }

        /// <summary>
        /// Fetches one branch joint, restores its numbers, position, size, IDs and texts, and loads
        /// its connect points under the flag triple for branches. Returns null for a missing record
        /// or any exception.
        /// </summary>
        private static BranchUnit DownloadOneBranch(int ID, int roomID, int floorID, int projectID, bool withACs)
        {
            try
            {
                BranchUnit branch = new BranchUnit();
                Dictionary<string, object> downloadBranch = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneBranch(ID);
                if (downloadBranch != null)
                {
                    #region Assignment
                    // Frame selection is cleared so a freshly loaded joint does not start out
                    // selected.
                    branch.IsFrameChoose = false;
                    branch.Num = (int)downloadBranch["Num"];
                    branch.RoomNum = (int)downloadBranch["RoomNum"];
                    branch.floorNum = (int)downloadBranch["FloorNum"];
                    Point branchOrigin = new Point((int)downloadBranch["LocationX"], (int)downloadBranch["LocationY"]);
                    branch.Origin = branchOrigin;
                    branch.Width = (int)downloadBranch["Width"];
                    branch.Length = (int)downloadBranch["Length"];
                    branch.Corner = (int)downloadBranch["Corner"];
                    branch.ID = (int)downloadBranch["BranchID"];
                    branch.Generation = (int)downloadBranch["Generation"];
                    branch.Level = (string)downloadBranch["Level"];
                    // "CSort" is the placeholder UploadOneBranch writes for a null Sort.
                    if ((string)downloadBranch["BranchSort"] == "CSort")
                    {
                        branch.Sort = null;
                    }
                    else
                    {
                        branch.Sort = (string)downloadBranch["BranchSort"];
                    }
                    // "NX123" is the placeholder written for a null branch model.
                    if ((string)downloadBranch["BranchModel"] == "NX123")
                    {
                        branch.Model = null;
                    }
                    else
                    {
                        branch.Model = (string)downloadBranch["BranchModel"];
                    }
                    // "thirdSystem" is the placeholder written for a null branch system number.
                    if ((string)downloadBranch["SystemNum"] == "thirdSystem")
                    {
                        branch.SystemNum = null;
                    }
                    else
                    {
                        branch.SystemNum = (string)downloadBranch["SystemNum"];
                    }                    
                    // IsOnTheInside comes from the IsInside key by direct bool unboxing.
                    branch.IsOnTheInside = (bool)downloadBranch["IsInside"];
                    int connPointCount = (int)downloadBranch["ConnPointCount"];
                    if (connPointCount > 0)
                    {
                        // The triple (false, false, true) marks branch connect points, the same as
                        // UploadOneBranch.
                        int[] connPointIDs = DranoRen.ServiceFacade.ServiceBase.Face.SearchConnectPoints(connPointCount, ID, floorID, projectID, false, false, true);
                        if (connPointIDs != null)
                        {
                            for (int i = 0; i < connPointIDs.Length; i++)
                            {
                                ConnectPoint cpt = DownloadOneConnectPoint(connPointIDs[i], ID, floorID, projectID, false, false, true);
                                // Failed points are appended as null, in search order.
                                branch.connectPointList.Add(cpt);
                            }
                        }
                    }
                    #endregion
                    return branch;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneBranch()."+ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends one line: its list position as Num, its movable flag and two point pairs. It goes
        /// under floor and project IDs only, since a line has no room or unit parent.
        /// </summary>
        private static void UploadOneConnectLine(ConnectLine currConnLine, int num, int floorID, int projectID)
        {
            try
            {
                Dictionary<string, object> uploadConnLine = new Dictionary<string, object>();
                if (currConnLine != null)
                {
                    #region Assignment
                    // The line's position in the floor's list is sent as Num.
                    // DownloadOneConnectLine does not read Num back.
                    uploadConnLine.Add("Num", num);
                    uploadConnLine.Add("IsCanMoved", currConnLine.isCanMoved);
                    // Each point is split into X and Y ints. The prime pair and the current pair
                    // use separate keys, and DownloadOneConnectLine restores each into its own
                    // field.
                    uploadConnLine.Add("PrimeHeadPointX", currConnLine.primeHeadPoint.X);
                    uploadConnLine.Add("PrimeHeadPointY", currConnLine.primeHeadPoint.Y);
                    uploadConnLine.Add("PrimeTailPointX", currConnLine.primeTailPoint.X);
                    uploadConnLine.Add("PrimeTailPointY", currConnLine.primeTailPoint.Y);
                    uploadConnLine.Add("HeadPointX", currConnLine.headPoint.X);
                    uploadConnLine.Add("HeadPointY", currConnLine.headPoint.Y);
                    uploadConnLine.Add("TailPointX", currConnLine.tailPoint.X);
                    uploadConnLine.Add("TailPointY", currConnLine.tailPoint.Y);
                    uploadConnLine.Add("ParentFloorID", floorID);
                    uploadConnLine.Add("ParentProjectID", projectID);
                    #endregion
                    // The returned ID is not kept, because nothing is stored under a line.
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadOneConnectLine(uploadConnLine);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneConnectLine()."+ex.ToString());
            }
        }

        /// <summary>
        /// Fetches one line and restores its movable flag and its four points. Returns null for a
        /// missing record or when a key is absent or not of the expected type.
        /// </summary>
        private static ConnectLine DownloadOneConnectLine(int ID, int floorID, int projectID)
        {
            try
            {
                ConnectLine connLine = new ConnectLine();
                Dictionary<string, object> downloadConnLine = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneConnectLine(ID);
                if (downloadConnLine != null)
                {
                    #region Assignment
                    // A downloaded line does not start out selected.
                    connLine.isSelected = false;
                    connLine.isCanMoved = (bool)downloadConnLine["IsCanMoved"];
                    // The prime points are filled field by field and the current points through
                    // the Point constructor. Both give the same X and Y values.
                    Point primeHeadPoint = new Point();
                    primeHeadPoint.X = (int)downloadConnLine["PrimeHeadPointX"];
                    primeHeadPoint.Y = (int)downloadConnLine["PrimeHeadPointY"];
                    connLine.primeHeadPoint = primeHeadPoint;
                    Point primeTailPoint = new Point();
                    primeTailPoint.X = (int)downloadConnLine["PrimeTailPointX"];
                    primeTailPoint.Y = (int)downloadConnLine["PrimeTailPointY"];
                    connLine.primeTailPoint = primeTailPoint;
                    Point headPoint = new Point((int)downloadConnLine["HeadPointX"], (int)downloadConnLine["HeadPointY"]);
                    connLine.headPoint = headPoint;
                    Point tailPoint = new Point((int)downloadConnLine["TailPointX"], (int)downloadConnLine["TailPointY"]);
                    connLine.tailPoint = tailPoint;
                    #endregion
                    return connLine;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneConnectLine()."+ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends one connect point. parentID is the ID of the unit or branch the point belongs to,
        /// and the three flags say which kind of parent that is.
        /// </summary>
        private static void UploadOneConnectPoint(ConnectPoint currConnPoint, int num, int parentID, int floorID, int projectID, bool isODACPoint, bool isIDACPoint, bool isBranchPoint)
        {
            try
            {
                Dictionary<string, object> uploadConnPoint = new Dictionary<string, object>();
                if (currConnPoint != null)
                {
                    #region Assignment
                    // The three flags are stored on the record so SearchConnectPoints can filter
                    // by parent kind. Each caller passes one fixed triple.
                    uploadConnPoint.Add("IsODACPoint", isODACPoint);
                    uploadConnPoint.Add("IsIDACPoint", isIDACPoint);
                    uploadConnPoint.Add("IsBranchPoint", isBranchPoint);
                    uploadConnPoint.Add("IsMatch", currConnPoint.isMatch);
                    uploadConnPoint.Add("IsHighLight", currConnPoint.isHighlight);
                    // Null texts on the point and its tail unit become "top", "ET", "South" and
                    // similar. The download compares against these same texts to restore null.
                    uploadConnPoint.Add("Position", currConnPoint.Position == null ? "top" : currConnPoint.Position);
                    // roomNum is the point's own number, not a parent link. The parent is given by
                    // ParentUnitID below.
                    uploadConnPoint.Add("RoomNum", currConnPoint.roomNum);
                    uploadConnPoint.Add("ConnUnitName", currConnPoint.conUnitName == null ? "ET" : currConnPoint.conUnitName);
                    uploadConnPoint.Add("ConnUnitTowards", currConnPoint.conUnitTowards == null ? "South" : currConnPoint.conUnitTowards);
                    uploadConnPoint.Add("HeadPointX", currConnPoint.headPoint.X);
                    uploadConnPoint.Add("HeadPointY", currConnPoint.headPoint.Y);
                    uploadConnPoint.Add("NumCorresp", currConnPoint.numCorresp == null ? "deepth" : currConnPoint.numCorresp);
                    // Tube diameters are read back through Convert.ToSingle.
                    uploadConnPoint.Add("LiquidTubeDiameter", currConnPoint.LiquidTubeDiameter);
                    uploadConnPoint.Add("GasTubeDiameter", currConnPoint.GasTubeDiameter);
                    // A missing tail unit is sent as fixed defaults: -1 for the numbers, and the
                    // same placeholder texts used for nulls. On download a CorrespondUnit is
                    // always built, so a point that had no tail unit comes back with a tail unit
                    // whose Num is -1.
                    if (currConnPoint.tailUnit != null)
                    {
                        uploadConnPoint.Add("TailUnitNum", currConnPoint.tailUnit.Num);
                        uploadConnPoint.Add("TailUnitSubSerial", currConnPoint.tailUnit.subSerial == null ? "tailSerial" : currConnPoint.tailUnit.subSerial);
                        uploadConnPoint.Add("TailUnitFloorNum", currConnPoint.tailUnit.floorNum);
                        uploadConnPoint.Add("TailUnitRoomNum", currConnPoint.tailUnit.roomNum);
                        uploadConnPoint.Add("TailUnitSystemNum", currConnPoint.tailUnit.SystemNum == null ? "forthSystem" : currConnPoint.tailUnit.SystemNum);
                        uploadConnPoint.Add("IsDrawConnLine", currConnPoint.tailUnit.isDrawConLine);
                        uploadConnPoint.Add("TailUnitPosition", currConnPoint.tailUnit.Position == null ? "top" : currConnPoint.tailUnit.Position);
                        uploadConnPoint.Add("TailUnitConnUnitName", currConnPoint.tailUnit.conUnitName == null ? "ET" : currConnPoint.tailUnit.conUnitName);
                        uploadConnPoint.Add("TailUnitTowards", currConnPoint.tailUnit.conUnitTowards == null ? "South" : currConnPoint.tailUnit.conUnitTowards);
                        uploadConnPoint.Add("TailPointX", currConnPoint.tailUnit.tailPoint.X);
                        uploadConnPoint.Add("TailPointY", currConnPoint.tailUnit.tailPoint.Y);
                    }
                    else
                    {
                        // Example: a point with no tail unit sends TailUnitNum -1,
                        // TailUnitFloorNum -1, TailUnitRoomNum -1, IsDrawConnLine false, the tail
                        // point (0, 0), and the placeholder texts tailSerial, forthSystem, top, ET
                        // and South.
                        uploadConnPoint.Add("TailUnitNum", -1);
                        uploadConnPoint.Add("TailUnitSubSerial", "tailSerial");
                        uploadConnPoint.Add("TailUnitFloorNum", -1);
                        uploadConnPoint.Add("TailUnitRoomNum", -1);
                        uploadConnPoint.Add("TailUnitSystemNum", "forthSystem");
                        uploadConnPoint.Add("IsDrawConnLine", false);
                        uploadConnPoint.Add("TailUnitPosition", "top");
                        uploadConnPoint.Add("TailUnitConnUnitName", "ET");
                        uploadConnPoint.Add("TailUnitTowards", "South");
                        uploadConnPoint.Add("TailPointX", 0);
                        uploadConnPoint.Add("TailPointY", 0);
                    }
                    // ParentUnitID is the record ID of the outdoor unit, indoor unit or branch
                    // that owns the point, as returned by that object's upload call.
                    uploadConnPoint.Add("ParentUnitID", parentID);
                    uploadConnPoint.Add("ParentFloorID", floorID);
                    uploadConnPoint.Add("ParentProjectID", projectID);
                    #endregion
                    // The returned ID is not kept, because nothing is stored under a connect
                    // point.
                    DranoRen.ServiceFacade.ServiceBase.Face.UploadOneConnectPoint(uploadConnPoint);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,UploadOneConnectPoint()."+ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds one connect point together with its tail unit.
        /// </summary>
        private static ConnectPoint DownloadOneConnectPoint(int ID, int parentID, int floorID, int projectID, bool isODACPoint, bool isIDACPoint, bool isBranchPoint)
        {
            try
            {
                // The point is built before the fetch. A missing record returns null and the
                // object is dropped.
                ConnectPoint connPoint = new ConnectPoint();
                Dictionary<string, object> downloadConnPoint = DranoRen.ServiceFacade.ServiceBase.Face.DownloadOneConnectPoint(ID);
                if (downloadConnPoint != null)
                {
                    #region Assignment 
                    // Selection is cleared so a freshly loaded point does not start out selected.
                    connPoint.isSelected = false;
                    connPoint.isMatch = (bool)downloadConnPoint["IsMatch"];
                    connPoint.isHighlight = (bool)downloadConnPoint["IsHighLight"];
                    // "top" is the placeholder for a null Position.
                    if ((string)downloadConnPoint["Position"] == "top")
                    {
                        connPoint.Position = null;
                    }
                    else
                    {
                        connPoint.Position = (string)downloadConnPoint["Position"];
                    }
                    // roomNum is unboxed as int from the RoomNum key.
                    connPoint.roomNum = (int)downloadConnPoint["RoomNum"];
                    // "ET" is the placeholder for a null unit name.
                    if ((string)downloadConnPoint["ConnUnitName"] == "ET")
                    {
                        connPoint.conUnitName = null;
                    }
                    else
                    {
                        connPoint.conUnitName = (string)downloadConnPoint["ConnUnitName"];
                    }
                    // "South" is the placeholder for a null unit direction.
                    if ((string)downloadConnPoint["ConnUnitTowards"] == "South")
                    {
                        connPoint.conUnitTowards = null;
                    }
                    else
                    {
                        connPoint.conUnitTowards = (string)downloadConnPoint["ConnUnitTowards"];
                    }
                    Point headPoint = new Point((int)downloadConnPoint["HeadPointX"], (int)downloadConnPoint["HeadPointY"]);
                    connPoint.headPoint = headPoint;
                    if ((string)downloadConnPoint["NumCorresp"] == "South")
                    {
                        connPoint.numCorresp = null;
                    }
                    else
                    {
                        connPoint.numCorresp = (string)downloadConnPoint["NumCorresp"];
                    }
                    // Tube diameters are converted with Convert.ToSingle, which accepts any
                    // numeric type.
                    connPoint.LiquidTubeDiameter = System.Convert.ToSingle(downloadConnPoint["LiquidTubeDiameter"]);
                    connPoint.GasTubeDiameter = System.Convert.ToSingle(downloadConnPoint["GasTubeDiameter"]);
                    connPoint.isHighlight = (bool)downloadConnPoint["IsHighLight"];
                    // tailUnit is never null after a download. Callers that need to tell "no tail
                    // unit" apart can test for Num == -1.
                    CorrespondUnit tailUnit = new CorrespondUnit();
                    // Example: a point uploaded without a tail unit comes back with Num -1,
                    // floorNum -1, roomNum -1, isDrawConLine false and tailPoint (0, 0). Its
                    // subSerial, SystemNum, Position, conUnitName and conUnitTowards are all null.
                    tailUnit.Num = (int)downloadConnPoint["TailUnitNum"];
                    // "tailSerial" is the placeholder for a null tail sub-serial, and it is also
                    // sent when there is no tail unit.
                    if ((string)downloadConnPoint["TailUnitSubSerial"] == "tailSerial")
                    {
                        tailUnit.subSerial = null;
                    }
                    else
                    {
                        tailUnit.subSerial = (string)downloadConnPoint["TailUnitSubSerial"];
                    }
                    // The tail unit's floor and room numbers are unboxed as int. For a point
                    // without a tail unit both are -1.
                    tailUnit.floorNum = (int)downloadConnPoint["TailUnitFloorNum"];
                    tailUnit.roomNum = (int)downloadConnPoint["TailUnitRoomNum"];
                    // "forthSystem" is the placeholder for a null tail system number.
                    if ((string)downloadConnPoint["TailUnitSystemNum"] == "forthSystem")
                    {
                        tailUnit.SystemNum = null;
                    }
                    else
                    {
                        tailUnit.SystemNum = (string)downloadConnPoint["TailUnitSystemNum"];
                    }                    
                    tailUnit.isDrawConLine = (bool)downloadConnPoint["IsDrawConnLine"];
                    if ((string)downloadConnPoint["TailUnitPosition"] == "top")
                    {
                        tailUnit.Position = null;
                    }
                    else
                    {
                        tailUnit.Position = (string)downloadConnPoint["TailUnitPosition"];
                    }
                    if ((string)downloadConnPoint["TailUnitConnUnitName"] == "ET")
                    {
                        tailUnit.conUnitName = null;
                    }
                    else
                    {
                        tailUnit.conUnitName = (string)downloadConnPoint["TailUnitConnUnitName"];
                    }
                    tailUnit.conUnitTowards = (string)downloadConnPoint["TailUnitTowards"];
                    if ((string)downloadConnPoint["TailUnitTowards"] == "South")
                    {
                        tailUnit.conUnitTowards = null;
                    }
                    else
                    {
                        tailUnit.conUnitTowards = (string)downloadConnPoint["TailUnitTowards"];
                    }
                    Point tailUnitTailPoint = new Point((int)downloadConnPoint["TailPointX"], (int)downloadConnPoint["TailPointY"]);
                    tailUnit.tailPoint = tailUnitTailPoint;
                    // The tail unit is attached only after all its fields are set.
                    connPoint.tailUnit = tailUnit;
                    #endregion
                    return connPoint;
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ProjectManager中出现问题,DownloadOneConnectPoint()."+ex.ToString());
                return null;
            }
        }
    }
}
