/*
 * Keeps a floor's pipe-matching records in step when units or pipe lines are taken away. Each
 * Close…RelatedPoint method walks the removed unit's linked connect points. For each one it looks
 * on the same floor for the point whose ConnectPointID equals the stored conUnitGUID, sets the
 * stored tailPoint to that partner's head, and gives the partner a new CorrespondUnit whose GUID
 * and tail refer back to the removed point. A point with no partner gets an empty record and is
 * unmatched. RemoveConnectLine deletes the lines ending at a point, and ClearACBranchConLine
 * drives the clearing for one room; every method except ClearCorrespondUnit logs and swallows its
 * exceptions.
 */
using System;
using System.Drawing;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using VALVAFEN.Common;
using System.Data;


namespace VALVAFEN.Room
{
    /// <summary>
    /// 画连接线
    /// </summary>
    public partial class DrawConnectLines
    {
        /// <summary>
        /// This is shared static state, set true by ClearACBranchConLine when the cleared room held
        /// any unit. It is never reset in this class.
        /// </summary>
        public static bool isGetConLineAgain;    //是否重新获取连接线  
        #region 变量

        /// <summary>
        /// These static fields are shared by every floor and project in the process. They are not
        /// guarded for use from more than one thread.
        /// </summary>
        private static ConnectLine conLine = new ConnectLine();                     //当前的连接线

        /// <summary>
        /// ClearCorrespondUnit replaces this object. Until that call, it holds whatever matching
        /// info was last stored in it by any caller.
        /// </summary>
        private static CorrespondUnit correspUnit = new CorrespondUnit();           //对应的部件

        private static DataTable dt_Idus;

        private static DataTable dt_Odus;

        /// <summary>
        /// Entry 0 is empty, so an index can be used as given, starting at 1. Each array holds 13
        /// entries, indices 0 to 12; an index above 12 throws.
        /// </summary>
        private static string[] numEnOdd = new string[] { "", "一", "三", "五", "七", "九", "十一", "十三", "十五", "十七", "十九", "廿一", "廿三" };
        /// <summary>
        /// Index k gives the numeral for 2k, and numEnOdd index k gives the numeral for 2k - 1. For
        /// example, index 3 gives six here and five in numEnOdd, and index 12 gives twenty-four
        /// here.
        /// </summary>
        private static string[] numEnEven = new string[] { "", "二", "四", "六", "八", "十", "十二", "十四", "十六", "十八", "二十", "廿二", "廿四" };
        //数值的中文转换
        public static string[] numEn = new string[] {"","一","二","三","四","五","六","七","八","九","十","十一","十二","十三","十四","十五","十六",
                                                    "十七","十八","十九","二十","廿一","廿二","廿三","廿四"};

        /// <summary>
        /// Entry 0 is empty here as well. The array holds 25 entries, so an index from 0 to 24 is
        /// valid.
        /// </summary>
        public static string[] numEnCN = new string[] { "", "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖", "拾", "拾壹", "拾贰", "拾叁", "拾肆", "拾伍",
                                                    "拾陆","拾柒","拾捌","拾玖","贰拾壹","贰拾贰","贰拾叁","贰拾肆"};

        #endregion
        //清除之前存储的匹配信息
        public static void ClearCorrespondUnit()
        {
            // A new empty instance replaces the old one, so anyone still holding the previous
            // object keeps its stale data.
            correspUnit = new CorrespondUnit();
        }

        /// <summary>
        /// 当删除内机时，判断是否有与之相连的 与该楼层中(除去该房间)的连接点
        /// </summary>
        /// <param name="idac">内机</param>
        /// <param name="mfloor">选中楼层</param>
        public static void CloseIDACRelatedPoint(IDACUnit idac, Floor mfloor)
        {
            // For every indoor-unit point that has a linked partner, the partner's ConnectPointID
            // is looked up on the floor in a fixed order: branches, mode converters, floor outdoor
            // units, then outdoor units inside rooms. An exception stops the loop at once, so
            // points handled before it keep their new records and later points keep their old
            // ones.
            try
            {
                // Reset to false for each connect point. It turns true once any partner in a
                // category matches, and it then blocks the later categories and the final reset of
                // this point.
                bool bExit;

                //遍历IDAC的连接点
                foreach (ConnectPoint pointIdac in idac.connectPointList)
                {
                    // A null tailUnit means this point was never linked, so there is nothing to
                    // re-link or reset; such points keep their current isMatch and isSelected
                    // state.
                    if (pointIdac.tailUnit == null)
                        continue;

                    // An empty tailPoint marks a point whose pipe has no far end, so it is skipped
                    // and, unlike an unmatched point, is not reset below.
                    if (pointIdac.tailUnit.tailPoint.IsEmpty)
                        continue;

                    //遍历当前楼层的分歧管
                    bExit = false;
                    // With no branches on the floor, the search goes straight on to the mode
                    // converters with bExit still false.
                    if (mfloor.BranchUnitList.Count > 0)
                    {
                        // There is no break after a match, so every branch point carrying the same
                        // ID is updated. For example, if two branches both match, the second one's
                        // headPoint is the one left in pointIdac.tailUnit.tailPoint.
                        foreach (BranchUnit branch in mfloor.BranchUnitList)
                        {
                            // The GUID test compares the removed point's stored partner GUID with
                            // each candidate's own ConnectPointID. For example, a stored
                            // conUnitGUID of "p7" matches only a branch point whose ConnectPointID
                            // is "p7".
                            foreach (ConnectPoint pointBranch in branch.connectPointList)
                            {
                                // A candidate with no tail record is skipped even if its ID would
                                // match. A partner that was reset to null elsewhere is therefore
                                // not re-linked here.
                                if (pointBranch.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointIdac.tailUnit.conUnitGUID == pointBranch.ConnectPointID)
                                {
                                    //尾部线段，设置为和对应线段相同的点
                                    pointIdac.tailUnit.tailPoint = pointBranch.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // The numbering fields Num, subSerial, floorNum, Generation,
                                    // Level and subSeriesID are taken from the partner branch
                                    // itself. The point-specific fields are taken from the indoor
                                    // point being removed.
                                    _corresT.Num = branch.Num;
                                    // For branches and mode converters, subSerial comes from Sort;
                                    // for outdoor and indoor units it comes from Serial.
                                    _corresT.subSerial = branch.Sort;
                                    // floorNum is always the floor passed in, even when the
                                    // partner later sits inside a room on that floor.
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = branch.Generation;
                                    _corresT.Level = branch.Level;     //级联信息加载 开关显示
                                    _corresT.subSeriesID = branch.ID;
                                    // Position, conUnitName and conUnitTowards are copied from the
                                    // removed indoor point, not from the branch point.
                                    _corresT.Position = pointIdac.Position;
                                    _corresT.conUnitName = pointIdac.conUnitName;
                                    _corresT.conUnitTowards = pointIdac.conUnitTowards;
                                    // The tail of the reverse record is this IDAC point's head, so
                                    // both records point at each other's heads.
                                    _corresT.tailPoint = pointIdac.headPoint;//确保通过自动布管以后的System号重置能够顺利匹配上
                                    // SystemNum is copied only when the branch has one; otherwise
                                    // the default of a new CorrespondUnit is kept.
                                    if (branch.SystemNum != null)
                                    {
                                        // When branch.SystemNum is null, the new record keeps
                                        // whatever SystemNum a new CorrespondUnit starts with, not
                                        // null copied over.
                                        _corresT.SystemNum = branch.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                    }
                                    // The reverse GUID is this IDAC point's own ID, which lets the
                                    // branch point find it again by the same GUID rule.
                                    _corresT.conUnitGUID = pointIdac.ConnectPointID;

                                    // The partner's record is replaced by a new object rather than
                                    // edited, so any other holder of the old record keeps the old
                                    // values.
                                    pointBranch.tailUnit = _corresT;
                                    // Only isMatch is raised; the partner's isSelected flag is
                                    // left as it was.
                                    pointBranch.isMatch = true;

                                    // Setting the flag here stops the mode-converter, outdoor-unit
                                    // and room searches below and skips the reset at the end.
                                    bExit = true;
                                }
                            }
                        }
                    }

                    //机型变换器
                    if (!bExit && mfloor.ModeConvertUnitList.Count > 0)
                    {
                        // Reached only when no branch point matched. For example, if a branch and
                        // a mode converter both carry the GUID, only the branch is updated.
                        foreach (ModeConvertUnit modeConvert in mfloor.ModeConvertUnitList)
                        {
                            foreach (ConnectPoint pointModeConvert in modeConvert.connectPointList)
                            {
                                if (pointModeConvert.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointIdac.tailUnit.conUnitGUID == pointModeConvert.ConnectPointID)
                                {
                                    //相邻的线段,连接点设置
                                    pointIdac.tailUnit.tailPoint = pointModeConvert.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // Same field mapping as the branch case: the numbering comes
                                    // from the mode converter and subSerial from its Sort.
                                    _corresT.Num = modeConvert.Num;
                                    _corresT.subSerial = modeConvert.Sort;
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = modeConvert.Generation;
                                    _corresT.Level = modeConvert.Level;
                                    _corresT.subSeriesID = modeConvert.ID;
                                    _corresT.Position = pointIdac.Position;
                                    _corresT.conUnitName = pointIdac.conUnitName;
                                    _corresT.conUnitTowards = pointIdac.conUnitTowards;
                                    _corresT.tailPoint = pointIdac.headPoint;
                                    // The null check leaves the record's default SystemNum in
                                    // place when the mode converter has none assigned.
                                    if (modeConvert.SystemNum != null)
                                    {
                                        _corresT.SystemNum = modeConvert.SystemNum;
                                    }
                                    _corresT.conUnitGUID = pointIdac.ConnectPointID;

                                    // The mode-converter point's record now refers back to the
                                    // indoor point by its ConnectPointID and headPoint.
                                    pointModeConvert.tailUnit = _corresT;
                                    pointModeConvert.isMatch = true;

                                    bExit = true;
                                }
                            }
                        }
                    }
                    //遍历外机
                    if (!bExit && mfloor.ODACUnitList.Count > 0)
                    {
                        // Only outdoor units held directly by the floor are searched here; those
                        // placed in rooms are handled in the next block.
                        foreach (ODACUnit odac in mfloor.ODACUnitList)
                        {
                            foreach (ConnectPoint pointODac in odac.connectPointList)
                            {
                                if (pointODac.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointIdac.tailUnit.conUnitGUID == pointODac.ConnectPointID)
                                {
                                    //相邻的线段,连接点设置
                                    pointIdac.tailUnit.tailPoint = pointODac.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    _corresT.Num = odac.Num;
                                    // Outdoor units supply subSerial from Serial, unlike the Sort
                                    // used for branches and mode converters.
                                    _corresT.subSerial = odac.Serial;
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = odac.Generation;
                                    _corresT.Level = odac.Level;
                                    _corresT.subSeriesID = odac.ID;
                                    _corresT.Position = pointIdac.Position;
                                    _corresT.conUnitName = pointIdac.conUnitName;
                                    _corresT.conUnitTowards = pointIdac.conUnitTowards;
                                    _corresT.tailPoint = pointIdac.headPoint;//确保通过自动布管以后的System号重置能够顺利匹配上
                                    if (odac.SystemNum != null)
                                    {
                                        _corresT.SystemNum = odac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                    }
                                    _corresT.conUnitGUID = pointIdac.ConnectPointID;
                                    // As in the other cases, the partner's record is swapped for
                                    // the new one and marked matched, and the search goes on in
                                    // case of further matches.
                                    pointODac.tailUnit = _corresT;
                                    pointODac.isMatch = true;
                                    bExit = true;
                                }
                            }
                        }
                    }
                    //遍历房间中的外机
                    if (!bExit && mfloor.AllRoomUnit.Count > 0)
                    {
                        // Within rooms only outdoor units are checked. An indoor point whose
                        // partner is another indoor unit in a room finds nothing and is reset
                        // below.
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            // Rooms without outdoor units are passed over without entering the
                            // inner loops.
                            if (room.ODACUnitList.Count > 0)
                            {
                                foreach (ODACUnit odac in room.ODACUnitList)
                                {
                                    foreach (ConnectPoint pointODac in odac.connectPointList)
                                    {
                                        if (pointODac.tailUnit == null)
                                            continue;

                                        //找到了对应的链接线。
                                        if (pointIdac.tailUnit.conUnitGUID == pointODac.ConnectPointID)
                                        {
                                            //相邻的线段,连接点设置
                                            pointIdac.tailUnit.tailPoint = pointODac.headPoint;

                                            //匹配的对象
                                            CorrespondUnit _corresT = new CorrespondUnit();
                                            // The numbering comes from the room's outdoor unit,
                                            // while floorNum still comes from the floor argument.
                                            _corresT.Num = odac.Num;
                                            _corresT.subSerial = odac.Serial;
                                            _corresT.floorNum = mfloor.Num;
                                            _corresT.Generation = odac.Generation;
                                            _corresT.Level = odac.Level;
                                            _corresT.subSeriesID = odac.ID;
                                            _corresT.Position = pointIdac.Position;
                                            _corresT.conUnitName = pointIdac.conUnitName;
                                            _corresT.conUnitTowards = pointIdac.conUnitTowards;
                                            _corresT.tailPoint = pointIdac.headPoint;//确保通过自动布管以后的System号重置能够顺利匹配上
                                            if (odac.SystemNum != null)
                                            {
                                                _corresT.SystemNum = odac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                            }
                                            _corresT.conUnitGUID = pointIdac.ConnectPointID;
                                            // The last matching room outdoor point wins for
                                            // tailPoint, since bExit is not checked inside this
                                            // loop.
                                            pointODac.tailUnit = _corresT;
                                            pointODac.isMatch = true;
                                            bExit = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //未找到匹配的连接点时重置
                    if (!bExit)
                    {
                        // The record is replaced with a new object instead of being cleared field
                        // by field. SystemNum, GUID and tailPoint therefore all return to the
                        // defaults of a new CorrespondUnit.
                        pointIdac.tailUnit = new CorrespondUnit();
                        pointIdac.isMatch = false;
                        // Selection is cleared only for points left without a partner; matched
                        // points keep their isSelected value.
                        pointIdac.isSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log line carries the full exception text; nothing is rethrown, so the caller
                // cannot tell the re-linking stopped part way.
                Logger.Write("撤销重做Delete命令中,清除内机重置系统匹配点时异常,CloseIDACRelatedPoint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 当删除外机时，判断是否有与之相连的 与该楼层中的匹配连接点
        /// </summary>
        /// <param name="odac">外机</param>
        /// <param name="mfloor">选中楼层</param>
        /// <param name="project">项目</param>
        public static void CloseODACRelatedPoint(ODACUnit odac, Floor mfloor, ProjectInfo project)
        {
            // Same scheme as the indoor case. Before the search, however, each linked point's
            // record gets the outdoor unit's system number and ResetRelatedUnitsSystemNum is
            // called with it. The search then runs over branches, mode converters and indoor units
            // in rooms. An exception ends the loop, leaving earlier points changed.
            try
            {
                //遍历外机的连接点
                foreach (ConnectPoint pointODac in odac.connectPointList)
                {
                    // Points never linked have no partner to look up and keep their current flags.
                    if (pointODac.tailUnit == null)
                        continue;

                    // An empty tailPoint marks a record with no far end, so no system-number
                    // change or search is made for it.
                    if (pointODac.tailUnit.tailPoint.IsEmpty)
                        continue;

                    // The partner record takes on this outdoor unit's system number before related
                    // units are reset, so ResetRelatedUnitsSystemNum sees the updated value.
                    pointODac.tailUnit.SystemNum = odac.SystemNum;
                    //重置其他与系统号有关联的部件 关于机型唯一系统唯一的处理 
                    ResetRelatedUnitsSystemNum(project, mfloor, pointODac.tailUnit);

                    //遍历当前楼层的分歧管
                    bool bFind = false;
                    // The search order is branches, then mode converters, then indoor units in
                    // rooms; floor-level outdoor units are not searched from an outdoor unit.
                    if (mfloor.BranchUnitList.Count > 0)
                    {
                        // The branches are searched first; bFind stays false if the floor has
                        // none.
                        foreach (BranchUnit branch in mfloor.BranchUnitList)
                        {
                            foreach (ConnectPoint pointBranch in branch.connectPointList)
                            {
                                // Candidates without a tail record are skipped even if their ID
                                // matches.
                                if (pointBranch.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointODac.tailUnit.conUnitGUID == pointBranch.ConnectPointID)
                                {
                                    //尾部线段，设置为和对应线段相同的点
                                    pointODac.tailUnit.tailPoint = pointBranch.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // Numbering fields come from the partner branch, and subSerial
                                    // uses its Sort value.
                                    _corresT.Num = branch.Num;
                                    _corresT.subSerial = branch.Sort;
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = branch.Generation;
                                    _corresT.Level = branch.Level;//级联信息加载 开关显示
                                    _corresT.subSeriesID = branch.ID;
                                    // Position, name and direction are taken from the outdoor
                                    // point being removed.
                                    _corresT.Position = pointODac.Position;
                                    _corresT.conUnitName = pointODac.conUnitName;
                                    _corresT.conUnitTowards = pointODac.conUnitTowards;
                                    // The new record's tail is the outdoor point's head, and its
                                    // GUID (below) is the outdoor point's ID, so the two sides
                                    // refer to each other.
                                    _corresT.tailPoint = pointODac.headPoint;
                                    if (branch.SystemNum != null)
                                    {
                                        _corresT.SystemNum = branch.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                    }
                                    _corresT.conUnitGUID = pointODac.ConnectPointID;

                                    // Replacing the partner's record means the system number it
                                    // held before is kept only if branch.SystemNum is null.
                                    pointBranch.tailUnit = _corresT;
                                    pointBranch.isMatch = true;
                                    bFind = true;
                                }
                            }
                        }
                    }

                    //机型变换器
                    if (!bFind && mfloor.ModeConvertUnitList.Count > 0)
                    {
                        // Mode converters are tried only when no branch point matched in the loop
                        // above.
                        foreach (ModeConvertUnit modeConvert in mfloor.ModeConvertUnitList)
                        {
                            foreach (ConnectPoint pointModeConvert in modeConvert.connectPointList)
                            {
                                if (pointModeConvert.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointODac.tailUnit.conUnitGUID == pointModeConvert.ConnectPointID)
                                {
                                    //相邻的线段,连接点设置
                                    pointODac.tailUnit.tailPoint = pointModeConvert.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // Same mapping as for branches: the converter's Num, Sort,
                                    // Generation, Level and ID, with the floor's Num.
                                    _corresT.Num = modeConvert.Num;
                                    _corresT.subSerial = modeConvert.Sort;
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = modeConvert.Generation;
                                    _corresT.Level = modeConvert.Level;
                                    _corresT.subSeriesID = modeConvert.ID;
                                    _corresT.Position = pointODac.Position;
                                    _corresT.conUnitName = pointODac.conUnitName;
                                    _corresT.conUnitTowards = pointODac.conUnitTowards;
                                    _corresT.tailPoint = pointODac.headPoint;
                                    if (modeConvert.SystemNum != null)
                                    {
                                        _corresT.SystemNum = modeConvert.SystemNum;
                                    }
                                    _corresT.conUnitGUID = pointODac.ConnectPointID;

                                    // The converter point is marked matched; its selection state
                                    // is not touched.
                                    pointModeConvert.tailUnit = _corresT;
                                    pointModeConvert.isMatch = true;
                                    bFind = true;
                                }
                            }
                        }
                    }
                    //遍历对应房间的内机 IDUS
                    if (!bFind && mfloor.AllRoomUnit.Count > 0)
                    {
                        // Only indoor units inside rooms are searched here. Outdoor units, whether
                        // on the floor or in rooms, are not candidates for a removed outdoor unit.
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            if (room.IDACUnitList.Count > 0)
                            {
                                // Rooms with no indoor units are passed over.
                                foreach (IDACUnit idac in room.IDACUnitList)
                                {
                                    foreach (ConnectPoint pointIDac in idac.connectPointList)
                                    {
                                        if (pointIDac.tailUnit == null)
                                        {
                                            continue;
                                        }
                                        //找到了对应的链接线。
                                        if (pointODac.tailUnit.conUnitGUID == pointIDac.ConnectPointID)
                                        {
                                            //相邻的线段,连接点设置
                                            pointODac.tailUnit.tailPoint = pointIDac.headPoint;

                                            //匹配的对象
                                            CorrespondUnit _corresT = new CorrespondUnit();
                                            // The indoor unit supplies Num, Serial, Generation,
                                            // Level and ID for the record stored on its own point.
                                            _corresT.Num = idac.Num;
                                            _corresT.subSerial = idac.Serial;
                                            _corresT.floorNum = mfloor.Num;
                                            _corresT.Generation = idac.Generation;
                                            _corresT.Level = idac.Level;
                                            _corresT.subSeriesID = idac.ID;
                                            // The point-level fields are copied from the removed
                                            // outdoor unit's point.
                                            _corresT.Position = pointODac.Position;
                                            _corresT.conUnitName = pointODac.conUnitName;
                                            _corresT.conUnitTowards = pointODac.conUnitTowards;
                                            // The reverse record's tail is this outdoor point's
                                            // head, and its GUID is this point's ID, below.
                                            _corresT.tailPoint = pointODac.headPoint;
                                            if (idac.SystemNum != null)
                                            {
                                                _corresT.SystemNum = idac.SystemNum;
                                            }
                                            _corresT.conUnitGUID = pointODac.ConnectPointID;

                                            // A later matching indoor point would overwrite
                                            // pointODac.tailUnit.tailPoint again, since bFind is
                                            // not checked inside these loops.
                                            pointIDac.tailUnit = _corresT;
                                            pointIDac.isMatch = true;
                                            bFind = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //未找到匹配的连接点时重置
                    if (!bFind)
                    {
                        // Reset happens after the SystemNum assignment and the
                        // ResetRelatedUnitsSystemNum call above. Their effects on other units stay
                        // even though this point ends up with an empty record.
                        pointODac.tailUnit = new CorrespondUnit();
                        pointODac.isMatch = false;
                        pointODac.isSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the full exception and not passed on to the caller.
                Logger.Write("撤销重做Delete命令中,清除外机重置系统匹配点时异常,CloseODACRelatedPoint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 当删除分歧管时，判断是否有与之相连的 与该楼层中的匹配连接点
        /// </summary>
        ///<param name="branch">分歧管</param>
        /// <param name="mfloor">选中楼层</param>
        /// <param name="project">项目</param>
        public static void CloseBranchRelatedPoint(BranchUnit branch, Floor mfloor, ProjectInfo project)
        {
            // Works like the outdoor-unit case: it stamps the branch's system number, calls
            // ResetRelatedUnitsSystemNum, and then searches other branches, mode converters, floor
            // outdoor units, and indoor and outdoor units in rooms. Any exception ends the whole
            // pass and is only logged.
            try
            {
                // Declared once and reset to false for every point, so each point's search and
                // reset are decided on their own.
                bool bExit;

                //遍历分歧管的连接点
                foreach (ConnectPoint pointBranch in branch.connectPointList)
                {
                    // Branch points never linked are skipped without a system-number change.
                    if (pointBranch.tailUnit == null)
                        continue;

                    // A record with an empty tailPoint is left entirely as it is, including its
                    // SystemNum.
                    if (pointBranch.tailUnit.tailPoint.IsEmpty)
                        continue;

                    // The tail record is overwritten with this branch's system number before the
                    // search, even when no partner is found and the point is reset afterwards.
                    pointBranch.tailUnit.SystemNum = branch.SystemNum;
                    //重置其他与系统号有关联的部件 关于机型唯一系统唯一的处理 
                    ResetRelatedUnitsSystemNum(project, mfloor, pointBranch.tailUnit);

                    //遍历当前楼层的分歧管  
                    bExit = false;
                    // Unlike the other searches, this loop has no Count guard; foreach over an
                    // empty list simply does nothing.
                    foreach (BranchUnit branch1 in mfloor.BranchUnitList)
                    {
                        //去除自身
                        if (branch1 == branch)
                            continue;

                        // The self-check above compares references, so only this very branch
                        // object is excluded. Its own points are never treated as partners of each
                        // other.
                        foreach (ConnectPoint pintBranch1 in branch1.connectPointList)
                        {
                            // Candidates lacking a tail record cannot be re-linked and are
                            // skipped.
                            if (pintBranch1.tailUnit == null)
                                continue;

                            //找到了对应的链接线。
                            if (pointBranch.tailUnit.conUnitGUID == pintBranch1.ConnectPointID)
                            {
                                //相邻的线段,连接点设置
                                pointBranch.tailUnit.tailPoint = pintBranch1.headPoint;

                                //匹配的对象
                                CorrespondUnit _corresT = new CorrespondUnit();
                                // The numbering is taken from the other branch, branch1, with
                                // subSerial from its Sort.
                                _corresT.Num = branch1.Num;
                                _corresT.subSerial = branch1.Sort;
                                _corresT.floorNum = mfloor.Num;
                                _corresT.Generation = branch1.Generation;
                                _corresT.Level = branch1.Level;      //级联信息加载 开关显示
                                _corresT.subSeriesID = branch1.ID;
                                // Position, conUnitName and conUnitTowards are taken from the
                                // point on the branch being removed.
                                _corresT.Position = pointBranch.Position;
                                _corresT.conUnitName = pointBranch.conUnitName;
                                _corresT.conUnitTowards = pointBranch.conUnitTowards;
                                _corresT.tailPoint = pointBranch.headPoint;
                                if (branch1.SystemNum != null)
                                {
                                    _corresT.SystemNum = branch1.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                }
                                // The partner's new record refers back to the removed branch's
                                // point by its ConnectPointID.
                                _corresT.conUnitGUID = pointBranch.ConnectPointID;

                                // The old record on the partner is dropped in favour of the new
                                // one, and the partner is marked matched.
                                pintBranch1.tailUnit = _corresT;
                                pintBranch1.isMatch = true;

                                bExit = true;
                            }
                        }
                    }

                    // Mode converters are searched only if no other branch held the GUID.
                    if (!bExit && mfloor.ModeConvertUnitList.Count > 0)
                    {
                        foreach (ModeConvertUnit modeConvert in mfloor.ModeConvertUnitList)
                        {
                            foreach (ConnectPoint pointModeConvert in modeConvert.connectPointList)
                            {
                                if (pointModeConvert.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointBranch.tailUnit.conUnitGUID == pointModeConvert.ConnectPointID)
                                {
                                    //相邻的线段,连接点设置
                                    pointBranch.tailUnit.tailPoint = pointModeConvert.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // Numbering comes from the mode converter, subSerial from its
                                    // Sort.
                                    _corresT.Num = modeConvert.Num;
                                    _corresT.subSerial = modeConvert.Sort;
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = modeConvert.Generation;
                                    _corresT.Level = modeConvert.Level;
                                    _corresT.subSeriesID = modeConvert.ID;
                                    _corresT.Position = pointBranch.Position;
                                    _corresT.conUnitName = pointBranch.conUnitName;
                                    _corresT.conUnitTowards = pointBranch.conUnitTowards;
                                    _corresT.tailPoint = pointBranch.headPoint;
                                    if (modeConvert.SystemNum != null)
                                    {
                                        _corresT.SystemNum = modeConvert.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                    }
                                    _corresT.conUnitGUID = pointBranch.ConnectPointID;

                                    // After this, pointBranch.tailUnit.tailPoint holds the
                                    // converter point's head, and the converter point's tail holds
                                    // the branch point's head.
                                    pointModeConvert.tailUnit = _corresT;
                                    pointModeConvert.isMatch = true;

                                    bExit = true;
                                }
                            }
                        }
                    }

                    //遍历外机
                    if (!bExit && mfloor.ODACUnitList.Count > 0)
                    {
                        // Outdoor units on the floor are reached only when neither branches nor
                        // mode converters matched.
                        foreach (ODACUnit odac in mfloor.ODACUnitList)
                        {
                            foreach (ConnectPoint pointODac in odac.connectPointList)
                            {
                                if (pointODac.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointBranch.tailUnit.conUnitGUID == pointODac.ConnectPointID)
                                {
                                    //相邻的线段,连接点设置
                                    pointBranch.tailUnit.tailPoint = pointODac.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // This path does not set subSerial or Generation, so the
                                    // record keeps the defaults of a new CorrespondUnit for them.
                                    _corresT.Num = odac.Num;
                                    // floorNum and Level are set as in the other cases. For
                                    // example, an outdoor unit with Num 3 on floor 2 yields a
                                    // record with Num 3 and floorNum 2.
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Level = odac.Level;
                                    _corresT.subSeriesID = odac.ID;
                                    _corresT.Position = pointBranch.Position;
                                    _corresT.conUnitName = pointBranch.conUnitName;
                                    _corresT.conUnitTowards = pointBranch.conUnitTowards;
                                    _corresT.tailPoint = pointBranch.headPoint;
                                    if (odac.SystemNum != null)
                                    {
                                        _corresT.SystemNum = odac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                    }
                                    _corresT.conUnitGUID = pointBranch.ConnectPointID;

                                    // The outdoor point takes the new record and is marked
                                    // matched.
                                    pointODac.tailUnit = _corresT;
                                    pointODac.isMatch = true;

                                    bExit = true;
                                }
                            }
                        }
                    }

                    // Inside rooms, both indoor and outdoor units are searched in the same pass.
                    // Since bExit is only checked before the room loop, a later room or outdoor
                    // unit can still overwrite tailPoint after an earlier match.
                    if (!bExit && mfloor.AllRoomUnit.Count > 0)
                    {
                        // Every room is walked, and within each room the indoor units come before
                        // the outdoor units.
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            // Rooms without indoor units fall through to their outdoor-unit check
                            // below.
                            if (room.IDACUnitList.Count > 0)
                            {
                                foreach (IDACUnit idac in room.IDACUnitList)
                                {
                                    foreach (ConnectPoint pintIdac in idac.connectPointList)
                                    {
                                        if (pintIdac.tailUnit == null)
                                            continue;

                                        //找到了对应的链接线。
                                        if (pointBranch.tailUnit.conUnitGUID == pintIdac.ConnectPointID)
                                        {
                                            //相邻的线段,连接点设置
                                            pointBranch.tailUnit.tailPoint = pintIdac.headPoint;

                                            //匹配的对象
                                            CorrespondUnit _corresT = new CorrespondUnit();
                                            // Indoor units supply subSerial from Serial and the
                                            // rest of the numbering from their own fields.
                                            _corresT.Num = idac.Num;
                                            _corresT.subSerial = idac.Serial;
                                            _corresT.floorNum = mfloor.Num;
                                            _corresT.Generation = idac.Generation;
                                            _corresT.Level = idac.Level;
                                            _corresT.subSeriesID = idac.ID;
                                            _corresT.Position = pointBranch.Position;
                                            _corresT.conUnitName = pointBranch.conUnitName;
                                            _corresT.conUnitTowards = pointBranch.conUnitTowards;
                                            _corresT.tailPoint = pointBranch.headPoint;
                                            if (idac.SystemNum != null)
                                            {
                                                _corresT.SystemNum = idac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                            }
                                            _corresT.conUnitGUID = pointBranch.ConnectPointID;

                                            // The indoor point's record is replaced, and its
                                            // isMatch is raised.
                                            pintIdac.tailUnit = _corresT;
                                            pintIdac.isMatch = true;

                                            bExit = true;
                                        }
                                    }
                                }
                            }

                            // This check runs for every room, even after an indoor unit in the
                            // same or an earlier room has matched.
                            if (room.ODACUnitList.Count > 0)
                            {
                                foreach (ODACUnit odac in room.ODACUnitList)
                                {
                                    foreach (ConnectPoint pointODac in odac.connectPointList)
                                    {
                                        if (pointODac.tailUnit == null)
                                            continue;

                                        //找到了对应的链接线。
                                        if (pointBranch.tailUnit.conUnitGUID == pointODac.ConnectPointID)
                                        {
                                            //相邻的线段,连接点设置
                                            pointBranch.tailUnit.tailPoint = pointODac.headPoint;

                                            //匹配的对象
                                            CorrespondUnit _corresT = new CorrespondUnit();
                                            // Room outdoor units fill the numbering the same way
                                            // as the indoor case, with Serial for subSerial.
                                            _corresT.Num = odac.Num;
                                            _corresT.subSerial = odac.Serial;
                                            _corresT.floorNum = mfloor.Num;
                                            _corresT.Generation = odac.Generation;
                                            _corresT.Level = odac.Level;
                                            _corresT.subSeriesID = odac.ID;
                                            _corresT.Position = pointBranch.Position;
                                            _corresT.conUnitName = pointBranch.conUnitName;
                                            _corresT.conUnitTowards = pointBranch.conUnitTowards;
                                            _corresT.tailPoint = pointBranch.headPoint;
                                            if (odac.SystemNum != null)
                                            {
                                                _corresT.SystemNum = odac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                            }
                                            _corresT.conUnitGUID = pointBranch.ConnectPointID;

                                            // This outdoor point is linked back to the removed
                                            // branch's point.
                                            pointODac.tailUnit = _corresT;
                                            pointODac.isMatch = true;

                                            bExit = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //未找到匹配的连接点时重置
                    if (!bExit)
                    {
                        // Reached only when no category matched. The branch point loses its
                        // record, match and selection, but the SystemNum stamped earlier on the
                        // discarded record has already been used by ResetRelatedUnitsSystemNum.
                        pointBranch.tailUnit = new CorrespondUnit();
                        pointBranch.isMatch = false;
                        pointBranch.isSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the log and swallowed.
                Logger.Write("撤销重做Delete命令中,清除分歧管重置系统匹配点时异常,CloseBranchRelatedPoint()." + ex.ToString());
            }
        }
        //机型变换器 直充直联 加载的时候匹配信息  机型相同系统不同 
        public static void CloseModeConvertRelatedPoint(ModeConvertUnit modeConvert, Floor mfloor, ProjectInfo project)
        {
            // Follows the branch case, stamping the converter's system number and calling
            // ResetRelatedUnitsSystemNum before the search. Candidates are branches, floor outdoor
            // units, and indoor and outdoor units in rooms; other mode converters are not
            // searched. An exception ends the pass part way and is only logged.
            try
            {
                //遍历机型变换器的连接点
                foreach (ConnectPoint pointmodeConvert in modeConvert.connectPointList)
                {
                    // Unlinked converter points are skipped without changes.
                    if (pointmodeConvert.tailUnit == null)
                    {
                        continue;
                    }

                    // A record without a far end keeps its state, and its SystemNum is not
                    // overwritten.
                    if (pointmodeConvert.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    // The record is stamped even when the search below then fails and the record
                    // is thrown away.
                    pointmodeConvert.tailUnit.SystemNum = modeConvert.SystemNum;
                    //重置其他与系统号有关联的部件 关于机型唯一系统唯一的处理
                    ResetRelatedUnitsSystemNum(project, mfloor, pointmodeConvert.tailUnit);
                    // Tracks whether any partner was found for this converter point; false leads
                    // to the reset at the end.
                    bool bFind = false;

                    //遍历当前楼层的分歧管
                    foreach (BranchUnit branch in mfloor.BranchUnitList)
                    {
                        // Branches are searched first and unconditionally. For example, a
                        // converter linked to another converter finds no partner here or below,
                        // and its point is reset.
                        foreach (ConnectPoint pointBranch in branch.connectPointList)
                        {
                            // A branch point with no tail record is skipped even if its ID
                            // matches.
                            if (pointBranch.tailUnit == null)
                            {
                                continue;
                            }
                            //找到了对应的链接线。
                            if (pointmodeConvert.tailUnit.conUnitGUID == pointBranch.ConnectPointID)
                            {
                                //尾部线段，设置为和对应线段相同的点
                                pointmodeConvert.tailUnit.tailPoint = pointBranch.headPoint;

                                //匹配的对象
                                CorrespondUnit _corresT = new CorrespondUnit();
                                // The branch supplies the numbering, with subSerial from its Sort.
                                _corresT.Num = branch.Num;
                                _corresT.subSerial = branch.Sort;
                                _corresT.floorNum = mfloor.Num;
                                _corresT.Generation = branch.Generation;
                                _corresT.Level = branch.Level;     //级联信息加载 开关显示
                                _corresT.subSeriesID = branch.ID;
                                // Point-level fields come from the converter's own point.
                                _corresT.Position = pointmodeConvert.Position;
                                _corresT.conUnitName = pointmodeConvert.conUnitName;
                                _corresT.conUnitTowards = pointmodeConvert.conUnitTowards;
                                _corresT.tailPoint = pointmodeConvert.headPoint;
                                if (branch.SystemNum != null)
                                {
                                    _corresT.SystemNum = branch.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                }
                                _corresT.conUnitGUID = pointmodeConvert.ConnectPointID;

                                // The branch point now refers back to the converter point by ID
                                // and head position.
                                pointBranch.tailUnit = _corresT;
                                pointBranch.isMatch = true;

                                bFind = true;
                            }
                        }
                    }

                    //遍历外机
                    if (!bFind && mfloor.ODACUnitList.Count > 0)
                    {
                        // Only reached when no branch matched; floor outdoor units are tried next.
                        foreach (ODACUnit odac in mfloor.ODACUnitList)
                        {
                            foreach (ConnectPoint pointODac in odac.connectPointList)
                            {
                                if (pointODac.tailUnit == null)
                                    continue;

                                //找到了对应的链接线。
                                if (pointmodeConvert.tailUnit.conUnitGUID == pointODac.ConnectPointID)
                                {
                                    //相邻的线段,连接点设置
                                    pointmodeConvert.tailUnit.tailPoint = pointODac.headPoint;

                                    //匹配的对象
                                    CorrespondUnit _corresT = new CorrespondUnit();
                                    // The outdoor unit supplies Num, Serial, Generation, Level and
                                    // ID.
                                    _corresT.Num = odac.Num;
                                    _corresT.subSerial = odac.Serial;
                                    _corresT.floorNum = mfloor.Num;
                                    _corresT.Generation = odac.Generation;
                                    _corresT.Level = odac.Level;
                                    _corresT.subSeriesID = odac.ID;
                                    _corresT.Position = pointmodeConvert.Position;
                                    _corresT.conUnitName = pointmodeConvert.conUnitName;
                                    _corresT.conUnitTowards = pointmodeConvert.conUnitTowards;
                                    _corresT.tailPoint = pointmodeConvert.headPoint;
                                    if (odac.SystemNum != null)
                                    {
                                        _corresT.SystemNum = odac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                    }
                                    _corresT.conUnitGUID = pointmodeConvert.ConnectPointID;
                                    // The outdoor point takes the new record and is marked
                                    // matched; its isSelected is kept.
                                    pointODac.tailUnit = _corresT;
                                    pointODac.isMatch = true;
                                    bFind = true;
                                }
                            }
                        }
                    }
                    // Rooms are searched when neither branches nor floor outdoor units matched;
                    // within a room, indoor units come first, then outdoor units.
                    if (!bFind && mfloor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            // Rooms without indoor units go straight to their outdoor-unit check.
                            if (room.IDACUnitList.Count > 0)
                            {
                                foreach (IDACUnit idac in room.IDACUnitList)
                                {
                                    foreach (ConnectPoint pointIDac in idac.connectPointList)
                                    {
                                        if (pointIDac.tailUnit == null)
                                        {
                                            continue;
                                        }
                                        //找到了对应的链接线。
                                        if (pointmodeConvert.tailUnit.conUnitGUID == pointIDac.ConnectPointID)
                                        {
                                            //相邻的线段,连接点设置
                                            pointmodeConvert.tailUnit.tailPoint = pointIDac.headPoint;

                                            //匹配的对象
                                            CorrespondUnit _corresT = new CorrespondUnit();
                                            // Indoor units supply subSerial from Serial.
                                            _corresT.Num = idac.Num;
                                            _corresT.subSerial = idac.Serial;
                                            _corresT.floorNum = mfloor.Num;
                                            _corresT.Generation = idac.Generation;
                                            _corresT.Level = idac.Level;
                                            _corresT.subSeriesID = idac.ID;
                                            _corresT.Position = pointmodeConvert.Position;
                                            _corresT.conUnitName = pointmodeConvert.conUnitName;
                                            _corresT.conUnitTowards = pointmodeConvert.conUnitTowards;
                                            _corresT.tailPoint = pointmodeConvert.headPoint;
                                            if (idac.SystemNum != null)
                                            {
                                                _corresT.SystemNum = idac.SystemNum;
                                            }
                                            _corresT.conUnitGUID = pointmodeConvert.ConnectPointID;

                                            // A later match in the same pass would overwrite the
                                            // converter record's tailPoint again.
                                            pointIDac.tailUnit = _corresT;
                                            pointIDac.isMatch = true;
                                            bFind = true;
                                        }
                                    }
                                }
                            }

                            //遍历外机
                            if (room.ODACUnitList.Count > 0)
                            {
                                // Checked for every room regardless of an indoor match found in
                                // the same room.
                                foreach (ODACUnit odac in room.ODACUnitList)
                                {
                                    foreach (ConnectPoint pointODac in odac.connectPointList)
                                    {
                                        if (pointODac.tailUnit == null)
                                            continue;

                                        //找到了对应的链接线。
                                        if (pointmodeConvert.tailUnit.conUnitGUID == pointODac.ConnectPointID)
                                        {
                                            //相邻的线段,连接点设置
                                            pointmodeConvert.tailUnit.tailPoint = pointODac.headPoint;

                                            //匹配的对象
                                            CorrespondUnit _corresT = new CorrespondUnit();
                                            // Numbering comes from the room's outdoor unit,
                                            // floorNum from the floor argument.
                                            _corresT.Num = odac.Num;
                                            _corresT.subSerial = odac.Serial;
                                            _corresT.floorNum = mfloor.Num;
                                            _corresT.Generation = odac.Generation;
                                            _corresT.Level = odac.Level;
                                            _corresT.subSeriesID = odac.ID;
                                            _corresT.Position = pointmodeConvert.Position;
                                            _corresT.conUnitName = pointmodeConvert.conUnitName;
                                            _corresT.conUnitTowards = pointmodeConvert.conUnitTowards;
                                            _corresT.tailPoint = pointmodeConvert.headPoint;
                                            if (odac.SystemNum != null)
                                            {
                                                _corresT.SystemNum = odac.SystemNum;//满足如果是机型变换器已经匹配系统号则在重置匹配连接点的时候给匹配的连接点赋值以免崩溃
                                            }
                                            _corresT.conUnitGUID = pointmodeConvert.ConnectPointID;

                                            // The outdoor point in the room is re-linked to the
                                            // converter point.
                                            pointODac.tailUnit = _corresT;
                                            pointODac.isMatch = true;

                                            bFind = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //未找到匹配的连接点时重置
                    if (!bFind)
                    {
                        // Without any partner, the converter point's record, match flag and
                        // selection are all cleared.
                        pointmodeConvert.tailUnit = new CorrespondUnit();
                        pointmodeConvert.isMatch = false;
                        pointmodeConvert.isSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log text names the branch method, so an entry from this method cannot be
                // told apart from a CloseBranchRelatedPoint failure by its text alone.
                Logger.Write("撤销重做Delete命令中,清除分歧管重置系统匹配点时异常,CloseBranchRelatedPoint()." + ex.ToString());
            }
        }
        /// <summary> 删除指定点开始的关联管
        /// </summary>
        /// <param name="pValue">某点</param>
        /// <param name="mfloor">目标楼层</param>
        /// <param name="project">项目</param>
        public static void RemoveConnectLine(Point pValue, Floor mfloor, ProjectInfo project)
        {
            // Any exception ends the scan and is only logged, so lines already deleted stay
            // deleted.
            try
            {
                // The index is stepped back after each deletion on the assumption that
                // DeleteConnectLine removes the matched line from conLineList; the next line at
                // the same index is then tested instead of being skipped. Both deletions read
                // conLineList[i] at index i, so the order of the two calls matters: the second
                // call sees whatever sits at i after the first one returns.
                for (int i = 0; i < mfloor.conLineList.Count; i++)
                {
                    // Lines are matched on their prime end points by exact Point equality, so a
                    // line whose end is one pixel off pValue is left in place.
                    if (mfloor.conLineList[i].primeHeadPoint == pValue || mfloor.conLineList[i].primeTailPoint == pValue)
                    {
                        // The matched line is handed to DeleteConnectLine first;
                        // DeleteConnectedConLine then works from the end points read at index i.
                        DeleteConnectLine(mfloor.conLineList[i], mfloor, project);
                        // This reads conLineList[i] again after DeleteConnectLine has run, so the
                        // head and tail passed here come from the element now at index i, not
                        // necessarily from the line just deleted.
                        DeleteConnectedConLine(mfloor.conLineList[i].primeHeadPoint, mfloor.conLineList[i].primeTailPoint, mfloor,project);
                        // Worked case: with lines L0, L1 and L2, L0 matches at i = 0 and is
                        // removed, leaving L1 and L2. The decrement makes i = -1, the loop's
                        // increment brings it back to 0, and L1 is tested next.
                        i--;
                    }

                }

            }
            catch (Exception ex)
            {
                // The log text names RemoveConnectedConLine, so failures here appear in the log
                // under that name.
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;RemoveConnectedConLine()." + ex.ToString());
            }

        }

        #region 撤销操作时 清除匹配管相关 2016.9.20 
        /// <summary> 目的是为了撤销操作时清除匹配管
        /// </summary>
        /// <param name="curRoom">当前的房间</param>
        /// <param name="mfloor">项目楼层</param>
        /// <param name="mproj">对应项目</param>
        /// <param name="isMatching">是否正在匹配</param>
        public static void ClearACBranchConLine(RoomUnit curRoom, Floor mfloor, ProjectInfo mproj, ref bool isMatching)
        {

            // Clears one room's branches, then outdoor units, then indoor units, in that order.
            // For each it removes related connect points before lines. It may then raise
            // isGetConLineAgain, and finally it refreshes every floor outdoor unit's wall
            // distance.
            try
            {
                // Starts false, so a room holding nothing leaves isGetConLineAgain untouched.
                bool curRoomACIsMatched = false;//当前房间是否有设备是已经是和管匹配过了
                // The flag is set as soon as the room holds any branch or unit at all, whether or
                // not it was actually matched. It only decides whether isGetConLineAgain is raised
                // below.
                if (curRoom.BranchUnitList.Count > 0 ||
                curRoom.ODACUnitList.Count > 0 ||
                curRoom.IDACUnitList.Count > 0)
                {
                    curRoomACIsMatched = true;
                }

                //无论什么情况分支管都要清
                foreach (BranchUnit b in curRoom.BranchUnitList)
                {
                    // isMatching is passed by ref to each of these helpers, so any of them can
                    // change the caller's flag, and later calls see that change.
                    DeleteBranchRelatedConnectPoint(mproj, mfloor, b, ref isMatching);
                    // Lines for the branch are removed only after its related connect points have
                    // been handled in the call above.
                    RemoveBranchConnectLine(b, mfloor, mproj);
                }
                // Outdoor units are handled after all branches, with the same two-step order of
                // points first, then lines.
                foreach (ODACUnit odac in curRoom.ODACUnitList)
                {
                    // The same isMatching variable is passed on, carrying any value set while the
                    // branches were cleared.
                    DeleteODACRelatedConnectPoints(mproj, mfloor, odac, ref isMatching);
                    RemoveODACConnectLine(odac, mfloor, mproj);
                }

                //清除内机删除后留下的残余匹配管
                foreach (IDACUnit idac in curRoom.IDACUnitList)
                {
                    // Indoor units go last, with points handled before lines as for the other
                    // kinds.
                    DeleteIDACRelatedConnectPoints(mproj, mfloor, idac, ref isMatching);
                    RemoveIDACConnectLine(idac, mfloor, mproj);
                    // After the indoor unit's own lines are removed, any pipe still ending at a
                    // linked point's recorded tail is removed as well.
                    foreach (ConnectPoint pIDAC in idac.connectPointList)
                    {
                        // The tail record is read as it stands after the two calls above have run.
                        if (pIDAC.tailUnit != null)
                        {
                            // Points with an empty tailPoint have no far end to remove from.
                            if (!pIDAC.tailUnit.tailPoint.IsEmpty)
                            {
                                // This removes lines whose prime head or tail lies exactly on the
                                // recorded far-end point.
                                RemoveConnectLine(pIDAC.tailUnit.tailPoint, mfloor, mproj);
                            }
                        }
                    }
                }

                // The flag is raised if the room held any branch, outdoor unit or indoor unit, as
                // decided before clearing began.
                if (curRoomACIsMatched)
                {
                    // This is only ever set to true here; resetting it is left to whoever reads
                    // it.
                    isGetConLineAgain = true;
                }
                //更新外机与墙的距离，目的是为了在布管的时候选择对应的那根点线路（到墙的距离不同）
                if (mfloor.ODACUnitList != null)
                {
                    // This covers every outdoor unit on the floor, not just those in curRoom.
                    foreach (ODACUnit odac in mfloor.ODACUnitList)
                    {
                        // Distances are recomputed for every outdoor unit held by the floor, not
                        // only for those in curRoom. Outdoor units inside rooms are not in this
                        // list and are not refreshed here.
                        DrawACUtil.UpdateDistanceToWallForODAC(odac, mfloor);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the helpers above stops the remaining steps, including the
                // distance refresh, and is only written to the log.
                Logger.Write("撤销重做Delete命令中清除连接管时异常,ClearACBranchConLine()." + ex.ToString());
            }
        }
        #endregion        
    }
}
