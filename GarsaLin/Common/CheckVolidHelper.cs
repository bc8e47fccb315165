/*
 * Runs static checks over a Floor before drawing, export or recalculation: whether every unit has
 * a model chosen, whether all connect points are matched, and whether any unit carries error
 * messages. Each check takes flags saying which unit kinds to look at, and it returns false at the
 * first failing unit. Units can sit on the floor itself or inside its rooms, so branches and mode
 * converters are gathered from both places by helpers that build a new combined list.
 */
using System.Collections.Generic;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;

namespace GarsaLin.Common
{
    /// <summary>
    /// 出图、导出及重新计算之前对系统的检查
    /// </summary>
    public class CheckVolidHelper
    {
        /// <summary>
        /// 检查系统中的部件是否都已选出型号
        /// </summary>
        /// <param name="floor">系统</param>
        /// <param name="isCheckIDAC">检查室内机</param>
        /// <param name="isCheckODAC">检查室外机</param>
        /// <param name="isCheckModeConvert">检查模式转换器（分歧管的型号由选型计算选出，不在此检查）</param>
        /// <returns>都有型号返回true</returns>
        public static bool CheckAllUnitModel(Floor floor, bool isCheckIDAC, bool isCheckODAC, bool isCheckModeConvert)
        {
            // A missing floor fails every check here, unlike CheckModeConvertError, which returns
            // true for it.
            if (floor == null)
            {
                return false;
            }
            if (isCheckIDAC)
            {
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    // Indoor models are read through the room's ListViewIDUS view objects, not
                    // through IDACUnitList.
                    foreach (View_IDUS idus in room.ListViewIDUS)
                    {
                        // A null from GetSelectModelItem means no model was chosen for that view,
                        // and the first such view ends the check.
                        if (idus.GetSelectModelItem() == null)
                        {
                            return false;
                        }
                    }
                }
            }
            if (isCheckODAC)
            {
                foreach (View_ODUS odus in floor.ViewODUSList)
                {
                    // An outdoor view fails when it has no selection, or a selection with zero
                    // rows.
                    if (odus.SelectedModelItem == null || odus.SelectedModelItem.Rows.Count == 0)
                    {
                        return false;
                    }
                }
            }
            if (isCheckModeConvert)
            {
                // For converters only the Model string is checked; null or empty fails.
                foreach (ModeConvertUnit mode in GetAllModeConvert(floor))
                {
                    if (string.IsNullOrEmpty(mode.Model))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查系统中部件的连接点是否都已连接
        /// </summary>
        /// <param name="floor">系统</param>
        /// <param name="isCheckIDAC">检查室内机</param>
        /// <param name="isCheckBranch">检查分歧管</param>
        /// <param name="isCheckModeConvert">检查模式转换器（入口及至少一个出口）</param>
        /// <returns>都已连接返回true</returns>
        public static bool CheckAllUnitPoint(Floor floor, bool isCheckIDAC, bool isCheckBranch, bool isCheckModeConvert)
        {
            if (floor == null)
            {
                return false;
            }
            if (isCheckIDAC)
            {
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        if (!IsAllMatch(idac.connectPointList))
                        {
                            return false;
                        }
                    }
                }
            }
            if (isCheckBranch)
            {
                foreach (BranchUnit branch in GetAllBranch(floor))
                {
                    if (!IsAllMatch(branch.connectPointList))
                    {
                        return false;
                    }
                }
            }
            if (isCheckModeConvert)
            {
                foreach (ModeConvertUnit mode in GetAllModeConvert(floor))
                {
                    // A converter passes only when its entrance and at least one other point are
                    // matched. Example: entrance matched plus two exits, one unmatched and one
                    // matched, sets both flags true and passes; with no point named entrance,
                    // entranceMatch stays false and the check fails.
                    bool entranceMatch = false;
                    bool exitMatch = false;
                    foreach (ConnectPoint cp in mode.connectPointList)
                    {
                        if (cp.Position == "entrance")
                        {
                            // This is an assignment, not an OR, so if several points are named
                            // entrance, the last one decides.
                            entranceMatch = cp.isMatch;
                        }
                        else if (cp.isMatch)
                        {
                            exitMatch = true;
                        }
                    }
                    if (!entranceMatch || !exitMatch)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查系统中的部件是否有错误信息
        /// </summary>
        /// <param name="floor">系统</param>
        /// <param name="isCheckODAC">检查室外机</param>
        /// <param name="isCheckIDAC">检查室内机</param>
        /// <param name="isCheckBranch">检查分歧管</param>
        /// <param name="isCheckModeConvert">检查模式转换器</param>
        /// <returns>没有错误返回true</returns>
        public static bool CheckAllUnitError(Floor floor, bool isCheckODAC, bool isCheckIDAC, bool isCheckBranch, bool isCheckModeConvert)
        {
            if (floor == null)
            {
                return false;
            }
            // Checks run in the order outdoor, indoor, branch, converter; the order only decides
            // which failure ends the call, and the result is the same false either way.
            if (isCheckODAC)
            {
                // Outdoor units are copied from the floor list and then every non-null room list
                // is appended, so units inside rooms are checked too.
                List<ODACUnit> odacList = new List<ODACUnit>(floor.ODACUnitList);
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    if (room.ODACUnitList != null)
                    {
                        odacList.AddRange(room.ODACUnitList);
                    }
                }
                foreach (ODACUnit odac in odacList)
                {
                    // A unit fails when its ErrorMsg holds at least one entry; a null ErrorMsg
                    // counts as no error.
                    if (odac.ErrorMsg != null && odac.ErrorMsg.Count > 0)
                    {
                        return false;
                    }
                }
            }
            if (isCheckIDAC)
            {
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    foreach (IDACUnit idac in room.IDACUnitList)
                    {
                        if (idac.ErrorMsg != null && idac.ErrorMsg.Count > 0)
                        {
                            return false;
                        }
                    }
                }
            }
            if (isCheckBranch)
            {
                foreach (BranchUnit branch in GetAllBranch(floor))
                {
                    if (branch.ErrorMsg != null && branch.ErrorMsg.Count > 0)
                    {
                        return false;
                    }
                }
            }
            if (isCheckModeConvert)
            {
                // Converters are checked last, so their result is returned as is.
                return CheckModeConvertError(floor);
            }
            return true;
        }

        /// <summary>
        /// 检查系统中的模式转换器是否有错误信息
        /// </summary>
        /// <returns>没有错误返回true</returns>
        public static bool CheckModeConvertError(Floor floor)
        {
            // A null floor returns true here, so only direct callers see this case;
            // CheckAllUnitError rejects a null floor before reaching this call.
            if (floor == null)
            {
                return true;
            }
            foreach (ModeConvertUnit mode in GetAllModeConvert(floor))
            {
                if (mode.ErrorMsg != null && mode.ErrorMsg.Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 连接点是否都已连接
        /// </summary>
        private static bool IsAllMatch(List<ConnectPoint> points)
        {
            // An empty list returns true, so a unit with no connect points counts as fully
            // connected.
            foreach (ConnectPoint cp in points)
            {
                if (!cp.isMatch)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 系统中及房间中的分歧管
        /// </summary>
        private static List<BranchUnit> GetAllBranch(Floor floor)
        {
            // A new list is built, so adding the room units never changes floor.BranchUnitList;
            // the floor's own list must not be null, while room lists may be.
            List<BranchUnit> list = new List<BranchUnit>(floor.BranchUnitList);
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                if (room.BranchUnitList != null)
                {
                    list.AddRange(room.BranchUnitList);
                }
            }
            return list;
        }

        /// <summary>
        /// 系统中及房间中的模式转换器
        /// </summary>
        private static List<ModeConvertUnit> GetAllModeConvert(Floor floor)
        {
            // Same pattern as GetAllBranch: the floor's converters come first, then those from
            // each room whose list is not null.
            List<ModeConvertUnit> list = new List<ModeConvertUnit>(floor.ModeConvertUnitList);
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                if (room.ModeConvertList != null)
                {
                    list.AddRange(room.ModeConvertList);
                }
            }
            return list;
        }
    }
}
