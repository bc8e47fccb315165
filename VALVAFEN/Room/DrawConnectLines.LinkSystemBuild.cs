/*
 * Builds and maintains the pipe network data behind a drawing of indoor and outdoor units.
 * BuildLinkSystem starts at a joint entrance and follows each joint exit. It recurses into
 * downstream joints and resolves indoor units, recording every pipe in a LinkBranch tree with a
 * length from CalPipeLength; it numbers each joint and connect point it visits in two dictionaries
 * shared across the recursion. BulidModelDiameterCorrespond gives each system on a floor a 1-based
 * index, then labels matched connect points and fills model and diameter lookups. The remaining
 * static helpers set fan direction from rotation, clear per-system flags and selected models,
 * release a floor's connections, and move one drawn pipe segment with its neighbours, using the
 * static correspUnit and isGetConLineAgain fields shared across the partial class.
 */
using VALVAFEN.ACSystem;
using IxdaRa;
using VALVAFEN.Project;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Point = System.Drawing.Point;


namespace VALVAFEN.Room
{
    //著重处理与连接管相关的功能
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 创建系统的管路连接结构
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="system">系统信息</param>
        /// <param name="correspondUnit">连接节点对应单元</param>
        /// <param name="floorNumList">楼层列表信息</param>
        /// <param name="linkBranch">连接信息</param>
        /// <param name="conPointDic">连接点信息</param>
        /// <param name="branchUnitDic">分歧管信息</param>
        static void BuildLinkSystem(ProjectInfo project, ModelSystem system, CorrespondUnit correspondUnit, List<int> floorNumList, 
            ref LinkBranch linkBranch, ref Dictionary<int, ConnectPoint> conPointDic, ref Dictionary<int, BranchUnit> branchUnitDic)
        {
            // Fills linkBranch with one LinkTube per usable exit of the joint whose entrance sits
            // at correspondUnit's tail point. Each tube's FailCell is either a nested LinkBranch
            // built by recursion or a LinkIndoor. conPointDic and branchUnitDic are passed by ref
            // and shared through the whole recursion, so numbering continues across the full tree
            // rather than restarting per joint.
            try
            {
                // Only an entrance unit with a non-empty tail point can start a walk; a null unit
                // or any other position returns at once and leaves linkBranch as the caller built
                // it.
                if (correspondUnit == null || correspondUnit.Position != "entrance" || correspondUnit.tailPoint.IsEmpty)
                {
                    return;
                }

                // Both counters are recomputed from the dictionary sizes just before each use, so
                // their starting values here are never read as keys.
                int conPointCount = 0;
                int branUnitCount = 0;
                // The initial instance is replaced by a fresh LinkTube for every exit, so tubes
                // added to FailTubes never share an object.
                LinkTube linkTube = new LinkTube();
                // Only the floor whose Num equals correspondUnit.floorNum is searched; all other
                // floors are skipped, so a joint on another floor is never found from this start
                // point.
                foreach (Floor floor in project.AllFloor)
                {
                    //遍历楼层链表
                    if (floor.Num != correspondUnit.floorNum)
                    {
                        continue;
                    }

                    #region 室外机楼层的分歧管
                    // Joints placed directly on the floor come first; joints placed inside rooms
                    // are searched by the second region with the same logic.
                    foreach (BranchUnit branchUnit in floor.BranchUnitList)
                    {
                        //遍历室外机楼层的分歧管,查找具有相同系统号，并且分歧管入口点等于相应节点的尾坐标
                        if (branchUnit.SystemNum != system.SystemNum || !branchUnit.IsChoose(correspondUnit.tailPoint.X, correspondUnit.tailPoint.Y))
                        {
                            continue;
                        }

                        // The joint's ID and Sort go into linkBranch.BranchSort; when more than
                        // one joint matches, the last one processed overwrites the earlier record.
                        BranchSort branchSort = new BranchSort();
                        branchSort.ID = branchUnit.ID;
                        branchSort.SortCN = branchUnit.Sort;
                        linkBranch.BranchSort = branchSort;
                        // The next key is the current count plus one; with three joints already
                        // stored the key is 4. If keys are not contiguous, for example 1, 2 and 4,
                        // the count is 3, key 4 already exists, and the earlier entry is removed
                        // so Add cannot throw on a duplicate.
                        branUnitCount = branchUnitDic.Count + 1;
                        if (branchUnitDic.ContainsKey(branUnitCount))
                        {
                            branchUnitDic.Remove(branUnitCount);
                        }
                        branchUnitDic.Add(branUnitCount, branchUnit);

                        // Only exit points whose downstream unit is an entrance with a non-empty
                        // tail point become tubes; entrance points and loose exits are skipped.
                        foreach (ConnectPoint connectPoint in branchUnit.connectPointList)
                        {
                            //遍历分歧管的连接点，找出分歧管的出口点，判断它的尾连接对象是否有效
                            if (!connectPoint.Position.Contains("exit") || connectPoint.tailUnit == null || connectPoint.tailUnit.Position != "entrance"
                                || connectPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                continue;
                            }

                            // The connect point gets the same count-plus-one key as the tube's
                            // Num, so linkTube.Num can be used to look the point up in conPointDic
                            // afterwards.
                            conPointCount = conPointDic.Count + 1;
                            linkTube = new LinkTube();     
                            linkTube.Num = conPointCount;
                            if (conPointDic.ContainsKey(conPointCount))
                            {
                                conPointDic.Remove(conPointCount);
                            }
                            conPointDic.Add(conPointCount, connectPoint);

                            // The downstream unit's conUnitName decides the tube's FailCell; exits
                            // leading to any name other than the two handled here are stored in
                            // conPointDic but get no tube.
                            if (connectPoint.tailUnit.conUnitName == "branch")
                            {
                                #region  下游连接单元是分歧管

                                // The pipe runs from this exit's head point to the downstream
                                // joint's tail point, measured as in CalPipeLength.
                                linkTube.Length = CalPipeLength(connectPoint.headPoint, connectPoint.tailUnit.tailPoint);

                                LinkBranch branch = new LinkBranch();
                                // The child gets its own LinkBranch but shares both dictionaries,
                                // so its joints and points continue the numbering of this call.
                                BuildLinkSystem(project, system, connectPoint.tailUnit, floorNumList, ref branch, ref conPointDic, ref branchUnitDic);
                                // A child branch with fewer than two tubes ends this whole call at
                                // once: this tube is not added, and the remaining exits and joints
                                // of this call are not visited, although entries already added to
                                // both dictionaries stay.
                                if (branch.FailTubes.Count < 2)
                                {
                                    return;
                                }
                                linkTube.FailCell = branch;
                                linkBranch.FailTubes.Add(linkTube);

                                #endregion
                            }
                            else if (connectPoint.tailUnit.conUnitName == "idac")
                            {
                                #region  下游连接单元是内机
                                // The pipe length is taken before the indoor is resolved, so the
                                // tube keeps its length even when no indoor is found.
                                linkTube.Length = CalPipeLength(connectPoint.headPoint, connectPoint.tailUnit.tailPoint);
                                LinkIndoor linkIndoor = new LinkIndoor();
                                // A new Indoor is the default, so FailCell is never left without
                                // an indoor object even when the search below finds nothing.
                                Indoor indoor = new Indoor();
                                // system.Rooms is scanned in order to find the room that holds an
                                // indoor unit at the downstream tail point.
                                foreach (ModelRoom mRoom in system.Rooms)
                                {
                                    // The search ends at the first system room whose floor number
                                    // is not in floorNumList, and never starts when the list is
                                    // empty; either way the indoor keeps its default value.
                                    if (floorNumList.Count == 0 || !floorNumList.Contains(mRoom.FloorNum))
                                    {
                                        //查找该特定系统中的内机，而不是楼层中所有的内机
                                        break;
                                    }

                                    bool isFindIndoor = false;
                                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                                    {
                                        // A room matches when its number equals a room unit on
                                        // this floor, it has at least one indoor, and
                                        // RoomHasIDACAt confirms an indoor unit at the downstream
                                        // tail point; only the room's first indoor is used.
                                        if (mRoom.RoomNum == roomUnit.Num && mRoom.Indoors.Count > 0
                                            && RoomHasIDACAt(roomUnit, connectPoint.tailUnit.tailPoint))
                                        {
                                            indoor = mRoom.Indoors[0];
                                            isFindIndoor = true;
                                            break;
                                        }
                                    }

                                    // The flag carries the inner match out so the scan of system
                                    // rooms also stops at the first found indoor.
                                    if (isFindIndoor)
                                    {
                                        break;
                                    }
                                }
                                // The LinkIndoor wraps whichever indoor was chosen, found or
                                // default, and the tube is added after every indoor search.
                                linkIndoor.Indoor = indoor;
                                linkTube.FailCell = linkIndoor;
                                linkBranch.FailTubes.Add(linkTube);

                                #endregion

                            }
                        }
                        
                    }
                    #endregion

                    #region 室内机楼层的分歧管
                    // Repeats the floor-level logic for joints placed inside rooms, still limited
                    // to the one matching floor and adding to the same linkBranch and
                    // dictionaries.
                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                    {
                        //遍历所有房间
                        foreach (BranchUnit branchUnit in roomUnit.BranchUnitList)
                        {
                            //遍历室内机楼层的分歧管,查找具有相同系统号，并且分歧管入口点等于相应节点的尾坐标
                            if (branchUnit.SystemNum != system.SystemNum || !branchUnit.IsChoose(correspondUnit.tailPoint.X, correspondUnit.tailPoint.Y))
                            {
                                continue;
                            }

                            BranchSort branchSort = new BranchSort();
                            branchSort.ID = branchUnit.ID;
                            branchSort.SortCN = branchUnit.Sort;
                            linkBranch.BranchSort = branchSort;
                            // Numbering continues from the dictionary count, so room joints follow
                            // any floor joints already stored by this or an outer call.
                            branUnitCount = branchUnitDic.Count + 1;
                            if (branchUnitDic.ContainsKey(branUnitCount))
                            {
                                branchUnitDic.Remove(branUnitCount);
                            }
                            branchUnitDic.Add(branUnitCount, branchUnit);

                            foreach (ConnectPoint connectPoint in branchUnit.connectPointList)
                            {
                                //遍历分歧管的连接点，找出分歧管的出口点，判断它的尾连接对象是否有效
                                if (!connectPoint.Position.Contains("exit") || connectPoint.tailUnit == null || connectPoint.tailUnit.Position != "entrance"
                                    || connectPoint.tailUnit.tailPoint.IsEmpty)
                                {
                                    continue;
                                }

                                // Connect points of room joints share the same key sequence as
                                // those of floor joints.
                                conPointCount = conPointDic.Count + 1;
                                linkTube = new LinkTube();
                                linkTube.Num = conPointCount;
                                if (conPointDic.ContainsKey(conPointCount))
                                {
                                    conPointDic.Remove(conPointCount);
                                }
                                conPointDic.Add(conPointCount, connectPoint);

                                if (connectPoint.tailUnit.conUnitName == "branch")
                                {
                                    #region  下游连接单元是分歧管

                                    linkTube.Length = CalPipeLength(connectPoint.headPoint, connectPoint.tailUnit.tailPoint);
                                    
                                   
                                    LinkBranch branch = new LinkBranch();
                                    // As with floor joints, the recursion shares both dictionaries
                                    // and starts a new LinkBranch for the downstream joint.
                                    BuildLinkSystem(project, system, connectPoint.tailUnit, floorNumList, ref branch, ref conPointDic, ref branchUnitDic);
                                    // A downstream branch with fewer than two tubes returns from
                                    // this entire call, skipping any later exits and room joints.
                                    if (branch.FailTubes.Count < 2)
                                    {
                                        return;
                                    }
                                    linkTube.FailCell = branch;
                                    linkBranch.FailTubes.Add(linkTube);

                                    #endregion
                                }
                                else if (connectPoint.tailUnit.conUnitName == "idac")
                                {
                                    #region  下游连接单元是内机
                                    linkTube.Length = CalPipeLength(connectPoint.headPoint, connectPoint.tailUnit.tailPoint);
                                    LinkIndoor linkIndoor = new LinkIndoor();
                                    Indoor indoor = new Indoor();
                                    // The indoor search for room joints uses the same rules,
                                    // including stopping at the first room whose floor is not
                                    // listed.
                                    foreach (ModelRoom mRoom in system.Rooms)
                                    {
                                        if (floorNumList.Count == 0 || !floorNumList.Contains(mRoom.FloorNum))
                                        {
                                            //查找该特定系统中的内机，而不是楼层中所有的内机
                                            break;
                                        }

                                        bool isFindIndoor = false;
                                        // Room units of the same floor are scanned, not only the
                                        // room that holds this joint.
                                        foreach (RoomUnit room in floor.AllRoomUnit)
                                        {
                                            if (mRoom.RoomNum == room.Num && mRoom.Indoors.Count > 0
                                                && RoomHasIDACAt(room, connectPoint.tailUnit.tailPoint))
                                            {
                                                indoor = mRoom.Indoors[0];
                                                isFindIndoor = true;
                                                break;
                                            }
                                        }

                                        if (isFindIndoor)
                                        {
                                            break;
                                        }
                                    }
                                    // The tube is added with either the found indoor or the
                                    // default one.
                                    linkIndoor.Indoor = indoor;
                                    linkTube.FailCell = linkIndoor;
                                    linkBranch.FailTubes.Add(linkTube);

                                    #endregion

                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the caller keeps whatever linkBranch
                // and dictionary entries were built before it.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，删除内机相连连接管有异常;BuildLinkSystem()." + ex.ToString());
            }
        }

        /// <summary>
        /// 计算连接管的实际长度
        /// </summary>
        /// <param name="point1">坐标点1</param>
        /// <param name="point2">坐标点2</param>
        /// <returns>连接管的实际长度</returns>
        public static float CalPipeLength(Point point1, Point point2)
        {
            // Returns the right-angle (Manhattan) distance between two plan points converted to
            // metres by CalcUtil.ConversionPlainToM. For example, (10,20) and (40,-5) give dx 30
            // and dy 25, so 55 plan units are converted. If conversion throws, the logged result
            // is 0.
            float plainLength = 0;
            try
            {
                // The sign is removed by hand so the order of the two points does not change the
                // result.
                int dx = point1.X - point2.X;
                if (dx < 0)
                {
                    dx *= -1;
                }
                // The vertical difference is made non-negative the same way before the two parts
                // are added.
                int dy = point1.Y - point2.Y;
                if (dy < 0)
                {
                    dy *= -1;
                }
                plainLength = CalcUtil.ConversionPlainToM(dx + dy);
                return plainLength;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，删除内机相连连接管有异常;CalPipeLength()." + ex.ToString());
                return plainLength;
            }
        }




        #region 型号和管径对应关系
        /// <summary>
        /// 创建型号、管径的对应关系
        /// </summary>
        /// <param name="floor">当前楼层</param>
        /// <param name="modelDiaCorresp">型号和管径对应关系类对象</param>
        public static void BulidModelDiameterCorrespond(Floor floor, ref ModelDiameterCorresp modelDiaCorresp)
        {
            // Runs in two passes over one floor. The first pass assigns each distinct system
            // number a 1-based index in order of discovery: floor outdoor units, floor joints,
            // then per room its outdoor units, joints and indoor units. The second pass counts
            // units per system, labels connect points and fills modelDiaCorresp.modelCorrespDic
            // and diaCorrespDic.
            try
            {
                // Maps a unit's SystemNum string to the NumberCorresp that holds its index and
                // counters for this floor only.
                Dictionary<string, NumberCorresp> sysNumDic = new Dictionary<string, NumberCorresp>();
                NumberCorresp numCorresp = new NumberCorresp();
                // An outdoor unit whose system is already in the map keeps that system's index.
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    // Units without a system number never get an index and are ignored by the
                    // second pass too.
                    if (null == odac.SystemNum)
                    {
                        continue;
                    }
                    numCorresp = new NumberCorresp();
                    if (sysNumDic.ContainsKey(odac.SystemNum))
                    {
                        continue;
                    }
                    // The index is the count before adding plus one; systems found first as A then
                    // B get indexes 1 and 2.
                    numCorresp.systemNum = sysNumDic.Count + 1;
                    sysNumDic.Add(odac.SystemNum, numCorresp);
                }
                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    if (null == branch.SystemNum)
                    {
                        continue;
                    }
                    numCorresp = new NumberCorresp();
                    // Joints only add systems not seen on outdoor units, so a system that has an
                    // outdoor unit keeps that earlier index.
                    if (!sysNumDic.ContainsKey(branch.SystemNum))
                    {
                        numCorresp.systemNum = sysNumDic.Count + 1;
                        sysNumDic.Add(branch.SystemNum, numCorresp);
                    }
                }
                // Rooms are scanned after the floor lists, so systems found only inside rooms get
                // higher indexes.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (ODACUnit odac in room.ODACUnitList)
                    {
                        if (null == odac.SystemNum)
                        {
                            continue;
                        }
                        numCorresp = new NumberCorresp();
                        if (sysNumDic.ContainsKey(odac.SystemNum))
                        {
                            continue;
                        }
                        numCorresp.systemNum = sysNumDic.Count + 1;
                        sysNumDic.Add(odac.SystemNum, numCorresp);
                    }
                    foreach (BranchUnit branch in room.BranchUnitList)
                    {
                        if (null == branch.SystemNum)
                        {
                            continue;
                        }
                        numCorresp = new NumberCorresp();
                        if (!sysNumDic.ContainsKey(branch.SystemNum))
                        {
                            numCorresp.systemNum = sysNumDic.Count + 1;
                            sysNumDic.Add(branch.SystemNum, numCorresp);
                        }
                    }
                    // An indoor unit can add a system to the map even when no outdoor unit or
                    // joint of that system exists on this floor.
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        if (null == idac.SystemNum)
                        {
                            continue;
                        }
                        numCorresp = new NumberCorresp();
                        if (!sysNumDic.ContainsKey(idac.SystemNum))
                        {
                            numCorresp.systemNum = sysNumDic.Count + 1;
                            sysNumDic.Add(idac.SystemNum, numCorresp);
                        }
                    }
                }

                #region 室外机
                // The second pass starts here; any unit without a system number or not in the map
                // is skipped.
                foreach (ODACUnit odac in floor.ODACUnitList)
                {
                    //查字典，看是否已经包含该系统
                    if (null == odac.SystemNum || !sysNumDic.ContainsKey(odac.SystemNum))
                    {
                        continue;
                    }

                    // The entry found for the system holds its index, which goes into every pipe
                    // label for that system.
                    numCorresp = sysNumDic[odac.SystemNum];
                    numCorresp.outdoorNum += 1;//一个机器

                    if (null != odac.Model)
                    {
                        // The outdoor model is keyed by the system number itself, so a second
                        // outdoor unit with a model in the same system makes Dictionary.Add throw
                        // a duplicate-key error; the catch then logs it and no further entries are
                        // built.
                        odac.numCorresp = odac.SystemNum;
                        modelDiaCorresp.modelCorrespDic.Add(odac.numCorresp, odac.Model);
                    }

                    foreach (ConnectPoint connectPoint in odac.connectPointList)
                    {
                        //排除掉为匹配的数据
                        if (!connectPoint.isMatch || connectPoint.LiquidTubeDiameter == 0 || connectPoint.GasTubeDiameter == 0)
                        {
                            continue;
                        }

                        //规则自己定，用户可以更改序号，程序只是按顺序赋予默认序号，便于查找
                        numCorresp.pipeNum += 1;
                        // With pipeNum at 0, the first qualifying point in the system with index 2
                        // is labelled S2_P1 and the next S2_P2.
                        connectPoint.numCorresp = "S" + numCorresp.systemNum.ToString() + "_P" + numCorresp.pipeNum.ToString();
                        // The point's tail unit supplies the far end; the distance is the same
                        // right-angle measure as CalPipeLength.
                        int lenDX = connectPoint.headPoint.X - connectPoint.tailUnit.tailPoint.X;
                        if (lenDX < 0)
                        {
                            lenDX *= -1;
                        }
                        int lenDY = connectPoint.headPoint.Y - connectPoint.tailUnit.tailPoint.Y;
                        if (lenDY < 0)
                        {
                            lenDY *= -1;
                        }
                        // The converted length is multiplied by 1.5 and formatted with two
                        // decimals; a converted value of 4.2 becomes 6.30.
                        string length = (CalcUtil.ConversionPlainToM(lenDX + lenDY) * 1.5f).ToString("F2");
                        string dia = null;
                        // The text lists the gas diameter, then the liquid diameter, then the
                        // length; gas 12, liquid 6 and length 6.30 give "φ12; φ6; 6.30m".
                        dia = "φ" + connectPoint.GasTubeDiameter.ToString() + "; φ" + connectPoint.LiquidTubeDiameter.ToString() + "; " + length + "m";
                        if (null != dia)
                        {
                            modelDiaCorresp.diaCorrespDic.Add(connectPoint.numCorresp, dia);
                        }
                    }
                }
                #endregion

                #region 室外机楼层分歧管
                // Floor joints follow the floor outdoor units, so their pipe labels continue the
                // same per-system sequence.
                foreach (BranchUnit branch in floor.BranchUnitList)
                {
                    //查字典，看是否已经包含该系统
                    if (null == branch.SystemNum || !sysNumDic.ContainsKey(branch.SystemNum))
                    {
                        continue;
                    }

                    numCorresp = sysNumDic[branch.SystemNum];
                    // branchNum counts joints per system but is not part of any label built here.
                    numCorresp.branchNum += 1;//一个机器

                    if (null != branch.Model)
                    {
                        // A joint's key is its BranchFlag, and its model is stored in
                        // diaCorrespDic beside the pipe labels rather than in modelCorrespDic.
                        branch.numCorresp = branch.BranchFlag;
                        modelDiaCorresp.diaCorrespDic.Add(branch.numCorresp, branch.Model);
                    }

                    foreach (ConnectPoint connectPoint in branch.connectPointList)
                    {
                        //排除入口点和没有匹配到连接管的连接点和连接管直径为零的连接点
                        if (connectPoint.Position == "entrance" || !connectPoint.isMatch || connectPoint.LiquidTubeDiameter == 0 || connectPoint.GasTubeDiameter == 0)
                        {
                            continue;
                        }
                        //规则自己定，用户可以更改序号，程序只是按顺序赋予默认序号，便于查找
                        numCorresp.pipeNum += 1;
                        // Pipe numbers for joints follow the numbers already given to outdoor-unit
                        // pipes of the same system.
                        connectPoint.numCorresp = "S" + numCorresp.systemNum.ToString() + "_P" + numCorresp.pipeNum.ToString();
                        int lenDX = connectPoint.headPoint.X - connectPoint.tailUnit.tailPoint.X;
                        if (lenDX < 0)
                        {
                            lenDX *= -1;
                        }
                        int lenDY = connectPoint.headPoint.Y - connectPoint.tailUnit.tailPoint.Y;
                        if (lenDY < 0)
                        {
                            lenDY *= -1;
                        }
                        string length = (CalcUtil.ConversionPlainToM(lenDX + lenDY) * 1.5f).ToString("F2");
                        string dia = null;
                        dia = "φ" + connectPoint.GasTubeDiameter.ToString() + "; φ" + connectPoint.LiquidTubeDiameter.ToString() + "; " + length + "m";
                        if (null != dia)
                        {
                            modelDiaCorresp.diaCorrespDic.Add(connectPoint.numCorresp, dia);
                        }
                    }
                }
                #endregion

                #region 室内机楼层
                // Each room is handled in turn: its outdoor units, then its joints, then its
                // indoor units.
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    #region 室外机
                    foreach (ODACUnit odac in room.ODACUnitList)
                    {
                        //查字典，看是否已经包含该系统
                        if (null == odac.SystemNum || !sysNumDic.ContainsKey(odac.SystemNum))
                        {
                            continue;
                        }

                        numCorresp = sysNumDic[odac.SystemNum];
                        // Outdoor units in rooms are counted and labelled the same way as outdoor
                        // units on the floor.
                        numCorresp.outdoorNum += 1;//一个机器

                        if (null != odac.Model)
                        {
                            // Same key rule as floor outdoor units: the system number, so a second
                            // model in the same system throws and ends the build.
                            odac.numCorresp = odac.SystemNum;
                            modelDiaCorresp.modelCorrespDic.Add(odac.numCorresp, odac.Model);
                        }

                        foreach (ConnectPoint connectPoint in odac.connectPointList)
                        {
                            //排除掉为匹配的数据
                            if (!connectPoint.isMatch || connectPoint.LiquidTubeDiameter == 0 || connectPoint.GasTubeDiameter == 0)
                            {
                                continue;
                            }

                            //规则自己定，用户可以更改序号，程序只是按顺序赋予默认序号，便于查找
                            numCorresp.pipeNum += 1;
                            // Labels continue the same S<index>_P<number> scheme, so pipe order
                            // depends on the order units appear in the lists.
                            connectPoint.numCorresp = "S" + numCorresp.systemNum.ToString() + "_P" + numCorresp.pipeNum.ToString();
                            int lenDX = connectPoint.headPoint.X - connectPoint.tailUnit.tailPoint.X;
                            if (lenDX < 0)
                            {
                                lenDX *= -1;
                            }
                            int lenDY = connectPoint.headPoint.Y - connectPoint.tailUnit.tailPoint.Y;
                            if (lenDY < 0)
                            {
                                lenDY *= -1;
                            }
                            string length = (CalcUtil.ConversionPlainToM(lenDX + lenDY) * 1.5f).ToString("F2");
                            string dia = null;
                            dia = "φ" + connectPoint.GasTubeDiameter.ToString() + "; φ" + connectPoint.LiquidTubeDiameter.ToString() + "; " + length + "m";
                            if (null != dia)
                            {
                                modelDiaCorresp.diaCorrespDic.Add(connectPoint.numCorresp, dia);
                            }
                        }
                    }
                    #endregion

                    #region 室内机楼层分歧管
                    foreach (BranchUnit branch in room.BranchUnitList)
                    {
                        //查字典，看是否已经包含该系统
                        if (null == branch.SystemNum || !sysNumDic.ContainsKey(branch.SystemNum))
                        {
                            continue;
                        }

                        // Room joints use the same lookup and only add to branchNum, never to the
                        // system index.
                        numCorresp = sysNumDic[branch.SystemNum];
                        numCorresp.branchNum += 1;//一个机器

                        if (null != branch.Model)
                        {
                            // Like floor-level joints, joints in rooms are keyed by their
                            // BranchFlag.
                            branch.numCorresp = branch.BranchFlag;
                            modelDiaCorresp.diaCorrespDic.Add(branch.numCorresp, branch.Model);
                        }

                        foreach (ConnectPoint connectPoint in branch.connectPointList)
                        {
                            //排除入口点和没有匹配到连接管的连接点和连接管直径为零的连接点
                            if (connectPoint.Position == "entrance" || !connectPoint.isMatch || connectPoint.LiquidTubeDiameter == 0 || connectPoint.GasTubeDiameter == 0)
                            {
                                continue;
                            }
                            //规则自己定，用户可以更改序号，程序只是按顺序赋予默认序号，便于查找
                            numCorresp.pipeNum += 1;
                            // Room joints extend the pipe numbering already used by floor joints
                            // and outdoor units of the same system.
                            connectPoint.numCorresp = "S" + numCorresp.systemNum.ToString() + "_P" + numCorresp.pipeNum.ToString();
                            int lenDX = connectPoint.headPoint.X - connectPoint.tailUnit.tailPoint.X;
                            if (lenDX < 0)
                            {
                                lenDX *= -1;
                            }
                            int lenDY = connectPoint.headPoint.Y - connectPoint.tailUnit.tailPoint.Y;
                            if (lenDY < 0)
                            {
                                lenDY *= -1;
                            }
                            string length = (CalcUtil.ConversionPlainToM(lenDX + lenDY) * 1.5f).ToString("F2");
                            string dia = null;
                            dia = "φ" + connectPoint.GasTubeDiameter.ToString() + "; φ" + connectPoint.LiquidTubeDiameter.ToString() + "; " + length + "m";
                            if (null != dia)
                            {
                                modelDiaCorresp.diaCorrespDic.Add(connectPoint.numCorresp, dia);
                            }
                        }
                    }
                    #endregion

                    #region 室内机
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        //查字典，看是否已经包含该系统
                        if (null == idac.SystemNum || !sysNumDic.ContainsKey(idac.SystemNum))
                        {
                            continue;
                        }

                        numCorresp = sysNumDic[idac.SystemNum];
                        // indoorNum is increased before it is used, so the first indoor with a
                        // model in system X is keyed X_1.
                        numCorresp.indoorNum += 1;//一个机器

                        if (null != idac.Model)
                        {
                            // The model is keyed by the system number and the unit's count in
                            // that system, so it does not repeat the outdoor unit's key.
                            idac.numCorresp = idac.SystemNum + "_" + numCorresp.indoorNum;
                            modelDiaCorresp.modelCorrespDic.Add(idac.numCorresp, idac.Model);
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Entries added before an exception stay in modelDiaCorresp, and the exception is
                // only logged.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，创建型号、管径对应关系有异常;BulidModelDiameterCorrespond()." + ex.ToString());
            }
        }
        #endregion

        #region 重新设置风口方向及最远落差
        /// <summary>
        /// 重新设定出风口方向
        /// </summary>
        /// <param name="unitName">单元名称</param>
        /// <param name="Corner">内机旋转角</param>
        /// <param name="fanDirection">出风口方向</param>
        public static void ResetFanDirection(string unitName, int Corner, ref DirectionEnum fanDirection)
        {
            // Maps a rotation of 0, 90, 180 or 270 degrees to the fan outlet side. Units with
            // either name in the first test keep the direction passed in. The seven names in the
            // second test use one table (0 Bottom, 90 Left, 180 Top, 270 Right), and every other
            // name uses another (0 Top, 90 Right, 180 Bottom, 270 Left). Any other angle leaves
            // fanDirection unchanged.
            try
            {
                if (unitName == "VALVAFEN[i]直流变频多联空调机组" || unitName == "多功能一体机_顶出风")
                {
                    return;
                }
                else if (unitName == "2代多联室内风管机" || unitName == "Free家用直流变频多联空调机组" || unitName == "超薄风管式室内机" ||
                    unitName == "ouds_Min" || unitName == "风管机室外机" || unitName == "家用直流变频多联机组" || unitName == "普通风管式室内机")
                {

                    // For this group a rotation of 0 gives a downward outlet and each 90-degree
                    // step turns it to the next side.
                    if (Corner == 0)
                    {
                        fanDirection = DirectionEnum.Bottom; //向下
                    }
                    else if (Corner == 90)
                    {
                        fanDirection = DirectionEnum.Left;//向左
                    }
                    else if (Corner == 180)
                    {
                        fanDirection = DirectionEnum.Top;//向上
                    }
                    else if (Corner == 270)
                    {
                        fanDirection = DirectionEnum.Right;//向右
                    }
                }
                else
                {
                    // The default table is the first one turned by 180 degrees: each angle gives
                    // the opposite side.
                    if (Corner == 0)
                    {
                        fanDirection = DirectionEnum.Top; //向上
                    }
                    else if (Corner == 90)
                    {
                        fanDirection = DirectionEnum.Right;//向右
                    }
                    else if (Corner == 180)
                    {
                        fanDirection = DirectionEnum.Bottom;//向下
                    }
                    else if (Corner == 270)
                    {
                        fanDirection = DirectionEnum.Left;//向左
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，重新设定风口方向有异常;ResetFanDirection()." + ex.ToString());
            }
        }



        /// <summary>
        /// 重新设定系统中的外机到最远室内机距离，以及内外机最大落差
        /// </summary>
        /// <param name="systemNum">系统号</param>
        /// <param name="floor">楼层信息</param>
        /// <param name="project">工程信息</param>
        public static void ResetSystemMaxDisAndFall(string systemNum, Floor floor, ProjectInfo project)
        {
            try
            {
                // Clears isSetHeight and isSetlength on every outdoor unit of systemNum, both on
                // the floor and inside its rooms. The floor is found in project.AllFloor by
                // reference, so a floor object not in that list changes nothing.
                int floorNum = floor.Num;
                foreach (Floor f in project.AllFloor)
                {
                    // The comparison is by reference, not by floor number.
                    if (f != floor)
                    {
                        continue;
                    }
                    floor = f;

                    #region 外机
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        if (odac.SystemNum != systemNum)
                        {
                            continue;
                        }

                        // Both flags are cleared together, marking the unit's height and length
                        // values as not set.
                        odac.isSetHeight = false;
                        odac.isSetlength = false;
                    }
                    #endregion

                    #region 内机
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        // Outdoor units placed in rooms of the same floor are reset the same way;
                        // indoor units and joints are not touched.
                        foreach (ODACUnit odac in room.ODACUnitList)
                        {
                            if (odac.SystemNum != systemNum)
                            {
                                continue;
                            }
                            odac.isSetHeight = false;
                            odac.isSetlength = false;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，重新设定系统中的外机到最远室内机距离，以及内外机最大落差有异常;ResetSystemMaxDisAndFall()." + ex.ToString());
            }
        }
        #endregion

        #region 判断是否堵住对应风口、重排对应管件、更新最远距离、最大落差
        /// <summary>
        /// 判断室外机风口是否有堵塞
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="floor">楼层信息</param>
        /// <param name="odac">室外机单元</param>
        /// <param name="kryptonComboBox">风口方向选择框</param>
        public static void IsODACFanDirection(ProjectInfo project, Floor floor, ODACUnit odac, ComboBox kryptonComboBox = null)
        {
            try
            {
                // Offers the four rotation angles as strings in the optional combo box and selects
                // the unit's current Corner, then re-places the outdoor unit's connect points. The
                // re-placement runs whether or not a box is given.
                List<int> corners = new List<int>();
                corners.Add(0);
                corners.Add(90);
                corners.Add(180);
                corners.Add(270);
                if (kryptonComboBox != null)
                {
                    // Angles are added as strings so that odac.Corner.ToString() can select the
                    // matching item.
                    foreach (int corner in corners)
                    {
                        kryptonComboBox.Items.Add(corner.ToString());
                    }
                    kryptonComboBox.SelectedItem = odac.Corner.ToString();
                }
                // Called after the box is filled, on the same unit, floor and project.
                RelocationODACConnectPoints(odac, floor, project);
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断是否堵住外机风口有异常;IsODACFanDirection()." + ex.ToString());
            }
        }

        /// <summary>
        /// 室内机关联对应连接管更新
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="floor">楼层信息</param>
        /// <param name="idac">内机信息</param>
        public static void IsIDACFanDirection(ProjectInfo project, Floor floor, IDACUnit idac)
        {
            try
            {
                // Only passes the indoor unit, floor and project to RelocationIDACConnectPoints;
                // any exception it throws is logged here.
                RelocationIDACConnectPoints(idac, floor, project);
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，判断是否堵住内机风口有异常;IsIDACFanDirection()." + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 释放选中点
        /// </summary>
        public static void ReleaseCorrespUnit()
        {
            try
            {
                // The shared selection is replaced by a new empty CorrespondUnit rather than set
                // to null.
                correspUnit = new CorrespondUnit();
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，释放选中点有异常;ReleaseCorrespUnit()." + ex.ToString());
            }
        }

        /// <summary>
        /// 选型不通过时，清空已选设备的型号
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="systemNum">系统号</param>
        public static void ResetDeviceModel(ProjectInfo project, string systemNum)
        {
            try
            {
                // Walks every floor and its rooms and clears numCorresp and Model for units of
                // systemNum, along with the label and both diameters of their connect points. For
                // outdoor units only the first match in each list is cleared. Joints and indoor
                // units whose SystemNum is null are cleared as well.
                if (project.AllFloor.Count > 0)
                {
                    foreach (Floor floor in project.AllFloor)
                    {
                        // Floor and room unit lists are checked for null before use;
                        // floor.AllRoomUnit is not.
                        if (floor.ODACUnitList != null)
                        {
                            if (floor.ODACUnitList.Count > 0)
                            {
                                foreach (ODACUnit odac in floor.ODACUnitList)
                                {
                                    if (odac.SystemNum == systemNum)
                                    {
                                        odac.numCorresp = null;
                                        odac.Model = null;

                                        foreach (ConnectPoint connect in odac.connectPointList)
                                        {
                                            connect.numCorresp = null;
                                            connect.LiquidTubeDiameter = 0;
                                            connect.GasTubeDiameter = 0;
                                        }
                                        // The loop stops after the first outdoor unit of the
                                        // system in this list, so a second one keeps its model and
                                        // diameters.
                                        break;
                                    }
                                }
                            }
                        }

                        if (floor.BranchUnitList != null)
                        {
                            if (floor.BranchUnitList.Count > 0)
                            {
                                foreach (BranchUnit branch in floor.BranchUnitList)
                                {
                                    // Joints with no system are cleared as well as those of
                                    // systemNum, so unassigned joints also lose their model.
                                    if (branch.SystemNum == systemNum || branch.SystemNum == null)
                                    {
                                        branch.numCorresp = null;
                                        branch.Model = null;

                                        // Resetting both diameters to 0 makes
                                        // BulidModelDiameterCorrespond skip these points until
                                        // they are matched again.
                                        foreach (ConnectPoint connect in branch.connectPointList)
                                        {
                                            connect.numCorresp = null;
                                            connect.LiquidTubeDiameter = 0;
                                            connect.GasTubeDiameter = 0;
                                        }
                                    }
                                }
                            }
                        }

                        if (floor.AllRoomUnit.Count > 0)
                        {
                            foreach (RoomUnit room in floor.AllRoomUnit)
                            {
                                if (room.ODACUnitList != null)
                                {
                                    if (room.ODACUnitList.Count > 0)
                                    {
                                        foreach (ODACUnit odac in room.ODACUnitList)
                                        {
                                            if (odac.SystemNum == systemNum)
                                            {
                                                odac.numCorresp = null;
                                                odac.Model = null;
                                                foreach (ConnectPoint connect in odac.connectPointList)
                                                {
                                                    connect.numCorresp = null;
                                                    connect.LiquidTubeDiameter = 0;
                                                    connect.GasTubeDiameter = 0;
                                                }
                                                // Same rule inside rooms: only the first matching
                                                // outdoor unit of each room list is cleared.
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (room.BranchUnitList != null)
                                {
                                    if (room.BranchUnitList.Count > 0)
                                    {
                                        foreach (BranchUnit branch in room.BranchUnitList)
                                        {
                                            if (branch.SystemNum == systemNum || branch.SystemNum == null)
                                            {
                                                branch.numCorresp = null;
                                                branch.Model = null;
                                                foreach (ConnectPoint connect in branch.connectPointList)
                                                {
                                                    connect.numCorresp = null;
                                                    connect.LiquidTubeDiameter = 0;
                                                    connect.GasTubeDiameter = 0;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (room.IDACUnitList != null)
                                {
                                    if (room.IDACUnitList.Count > 0)
                                    {
                                        foreach (IDACUnit idac in room.IDACUnitList)
                                        {
                                            // Indoor units lose only their label and model; they
                                            // have no connect points cleared here.
                                            if (idac.SystemNum == systemNum || idac.SystemNum == null)
                                            {
                                                idac.numCorresp = null;
                                                idac.Model = null;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，选型不通过时，清空已选设备的型号有异常;ResetDeviceModel()." + ex.ToString());
            }
        }

        /// <summary>
        /// 根据楼层号获取楼层名称
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="floorNum">楼层号</param>
        /// <returns>楼层名称</returns>
        static string GetFloorName(ProjectInfo project, int floorNum)
        {
            // Returns the FloorName of the first floor whose Num equals floorNum, or null when no
            // floor matches, the list is empty, or an exception is logged.
            string name = null;
            try
            {
                if (project.AllFloor.Count > 0)
                {
                    foreach (Floor floor in project.AllFloor)
                    {
                        if (floor.Num == floorNum)
                        {
                            name = floor.FloorName;
                            break;
                        }
                    }
                }
                return name;
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，根据系统号获取系统名称有异常;GetFloorName()." + ex.ToString());
                return name;
            }
        }

        /// <summary>
        /// 删除系统后,释放已连接的连接管
        /// </summary>
        /// <param name="project">工程信息</param>
        /// <param name="floor">楼层信息</param>
        public static void DeleteFloor(ProjectInfo project, Floor floor, ref bool isMatching)
        {
            // Releases connections for every unit on the floor in a fixed order: floor outdoor
            // units, floor joints, then per room its outdoor units, joints and indoor units.
            // isMatching is passed by ref into every call, so each call sees the value left by the
            // one before.
            try
            {
                //连接点需要释放，从起始管开始
                if (floor.ODACUnitList.Count > 0)
                {
                    // Outdoor units go first, since their pipes are the start of each network.
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        DeleteODACRelatedConnectPoints(project, floor, odac, ref isMatching);
                    }
                }

                //分歧管需要删除但不要释放连接点，各室外机会有关系
                if (floor.BranchUnitList.Count > 0)
                {
                    // Floor joints are handled after all floor outdoor units.
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        DeleteBranchRelatedConnectPoint(project, floor, branch, ref isMatching);
                    }
                }

                //室内机和室内机下游分歧管
                if (floor.AllRoomUnit.Count > 0)
                {
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        if (room.ODACUnitList.Count > 0)
                        {
                            foreach (ODACUnit odac in room.ODACUnitList)
                            {
                                DeleteODACRelatedConnectPoints(project, floor, odac, ref isMatching);
                            }
                        }
                        if (room.BranchUnitList.Count > 0)
                        {
                            foreach (BranchUnit branch in room.BranchUnitList)
                            {
                                DeleteBranchRelatedConnectPoint(project, floor, branch, ref isMatching);
                            }
                        }
                        // Indoor units in each room come last, after that room's outdoor units and
                        // joints.
                        if (room.IDACUnitList.Count > 0)
                        {
                            foreach (IDACUnit idac in room.IDACUnitList)
                            {
                                DeleteIDACRelatedConnectPoints(project, floor, idac, ref isMatching);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，删除系统后,释放已连接的连接管有异常;DeleteFloor()." + ex.ToString());
            }
        }



        /// <summary>
        /// 移动特定连接管
        /// </summary>
        /// <param name="offsetX">横坐标偏移量</param>
        /// <param name="offsetY">纵坐标偏移量</param>
        /// <param name="conLine">特定连接管</param>
        /// <param name="conLineList">连接管链表</param>
        public static void MoveSpecialConnectLine(int offsetX, int offsetY, ConnectLine conLine, List<ConnectLine> conLineList)
        {
            try
            {
                // Segments marked as not movable are left as they are, and no group change is
                // made.
                if (!conLine.isCanMoved)
                {
                    return;//若不能移动则直接返回
                }

                Point priHeadPoint, priTailPoint;//记录移动连接管之前的坐标点，用于区分
                // When IsNeedRedraw reports a need, every line sharing this line's primeHeadPoint
                // and primeTailPoint is removed from the list, conLine included, and the static
                // isGetConLineAgain is set.
                if (IsNeedRedraw(conLine, conLineList))
                {
                    priHeadPoint = conLine.primeHeadPoint;
                    priTailPoint = conLine.primeTailPoint;
                    for (int i = 0; i < conLineList.Count; i++)
                    {
                        //删除同一组的连接管
                        if (conLineList[i].primeHeadPoint == priHeadPoint && conLineList[i].primeTailPoint == priTailPoint)
                        {
                            conLineList.Remove(conLineList[i]);
                            // Stepping the index back keeps the next line from being skipped after
                            // removal; removing item 2 shifts item 3 into index 2, which is then
                            // checked.
                            i--;
                        }
                    }
                    isGetConLineAgain = true;//表示重新获取连接管
                }

                // With isGetConLineAgain set, the move stops when IsConnectLineExited reports the
                // line against the current list.
                if (isGetConLineAgain && IsConnectLineExited(conLine, conLineList))
                {
                    return;
                }

                int headX = 0;
                int headY = 0;
                int tailX = 0;
                int tailY = 0;
                // The pre-move end points identify which neighbouring segments were joined to this
                // one.
                Point preHeadPoint = conLine.headPoint;//记录上一个坐标点，用于区分
                Point preTailPoint = conLine.tailPoint;//记录上一个坐标点
                // A vertical segment (equal X) moves sideways by -offsetX; a vertical segment at x
                // 100 with offsetX 20 ends at x 80. A horizontal segment (equal Y) moves by
                // -offsetY. A zero-length segment takes the vertical branch, and a slanted one is
                // not moved.
                if (conLine.headPoint.X == conLine.tailPoint.X)
                {
                    headX = conLine.headPoint.X - offsetX;
                    tailX = conLine.tailPoint.X - offsetX;
                    conLine.headPoint = new Point(headX, conLine.headPoint.Y);
                    conLine.tailPoint = new Point(tailX, conLine.tailPoint.Y);
                }
                else if (conLine.headPoint.Y == conLine.tailPoint.Y)
                {
                    headY = conLine.headPoint.Y - offsetY;
                    tailY = conLine.tailPoint.Y - offsetY;
                    conLine.headPoint = new Point(conLine.headPoint.X, headY);
                    conLine.tailPoint = new Point(conLine.tailPoint.X, tailY);
                }

                // Neighbours in the same group that touched an old end point have that end moved,
                // so they stretch to stay joined.
                foreach (ConnectLine connectLine in conLineList)
                {
                    //跳过不属于同一组的连接管及其自身
                    if (connectLine.primeHeadPoint != conLine.primeHeadPoint || connectLine.primeTailPoint != conLine.primeTailPoint || connectLine == conLine)
                    {
                        continue;
                    }

                    //头坐标点与前一个（移动之前的）点相同
                    if (connectLine.headPoint == preHeadPoint || connectLine.headPoint == preTailPoint)
                    {
                        // A vertical neighbour changes its Y; for a horizontal segment from
                        // (100,50) to (200,50) moved by offsetY 10, a vertical neighbour with head
                        // (100,50) gets head (100,40).
                        if (connectLine.headPoint.X == connectLine.tailPoint.X)
                        {
                            headY = connectLine.headPoint.Y - offsetY;
                            connectLine.headPoint = new Point(connectLine.headPoint.X, headY);
                        }
                        else if (connectLine.headPoint.Y == connectLine.tailPoint.Y)
                        {
                            headX = connectLine.headPoint.X - offsetX;
                            connectLine.headPoint = new Point(headX, connectLine.headPoint.Y);
                        }
                    }
                    //尾坐标点与前一个（移动之前的）点相同
                    else if (connectLine.tailPoint == preHeadPoint || connectLine.tailPoint == preTailPoint)
                    {
                        // A tail end is stretched the same way: along Y for a vertical neighbour
                        // and along X for a horizontal one.
                        if (connectLine.headPoint.X == connectLine.tailPoint.X)
                        {
                            tailY = connectLine.tailPoint.Y - offsetY;
                            connectLine.tailPoint = new Point(connectLine.tailPoint.X, tailY);
                        }
                        else if (connectLine.headPoint.Y == connectLine.tailPoint.Y)
                        {
                            tailX = connectLine.tailPoint.X - offsetX;
                            connectLine.tailPoint = new Point(tailX, connectLine.tailPoint.Y);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Changes made before an exception stay in conLine and conLineList, and the
                // exception is only logged.
                VALVAFEN.Common.Logger.Write("DrawConnectLines类中，移动特定连接管有异常;MoveSpecialConnectLine()." + ex.ToString());
            }
        }
    }
}
