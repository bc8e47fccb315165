/*
 * Describes one air-conditioning system as the load calculation sees it: its number, rooms,
 * outdoor unit kind, generation, and the farthest pipe distance and largest height difference. All
 * members are plain properties with no checks or conversions, so values are kept exactly as given.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// BurthenSystem 负荷计算用的空调系统
    /// </summary>
    public class BurthenSystem
    {
        public BurthenSystem()
        { }
        #region Model
        private string _acSystemNum;

        /// <summary>
        /// 系统编号
        /// </summary>
        public string AcSystemNum
        {
            set { _acSystemNum = value; }
            get { return _acSystemNum; }
        }

        /// <summary>
        /// Not initialised, like HouseBase.Systems; callers create the list before the first room.
        /// </summary>
        private List<BurthenRoom> _rooms;

        public List<BurthenRoom> Rooms
        {
            set { _rooms = value; }
            get { return _rooms; }
        }

        private OutdoorSerial _outdoorKind;

        /// <summary>
        /// 室外机类别
        /// </summary>
        public OutdoorSerial OutdoorKind
        {
            set { _outdoorKind = value; }
            get { return _outdoorKind; }
        }

        /// <summary>
        /// Generation is free text, unlike OutdoorKind, which uses the OutdoorSerial type.
        /// </summary>
        private string _generation;

        public string Generation
        {
            set { _generation = value; }
            get { return _generation; }
        }

        /// <summary>
        /// Distance and fall are stored as given; no unit or range is enforced here.
        /// </summary>
        private float _maxDistance;

        /// <summary>
        /// 室外机到最远室内机的距离
        /// </summary>
        public float MaxDistance
        {
            set { _maxDistance = value; }
            get { return _maxDistance; }
        }

        private float _maxFall;

        /// <summary>
        /// 室外机与室内机的最大高差
        /// </summary>
        public float MaxFall
        {
            set { _maxFall = value; }
            get { return _maxFall; }
        }
        #endregion Model
    }
}
