/*
 * The result of selecting equipment for one system: its number, the chosen outdoor unit and its
 * kind, the rooms with their chosen indoor units, and the selection result. Rooms and
 * SelectionInfo start as empty objects, so callers can add to them at once, while Outdoor stays
 * null until a unit is chosen.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型后的空调系统：室外机、所带房间及选型结果
    /// </summary>
    public class ModelSystem
    {
        public ModelSystem()
        { }

        private string _systemNum;

        /// <summary>
        /// 系统编号
        /// </summary>
        public string SystemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }

        private Outdoor _outdoor;

        /// <summary>
        /// 所选室外机
        /// </summary>
        public Outdoor Outdoor
        {
            get { return _outdoor; }
            set { _outdoor = value; }
        }

        private OutdoorSerial _outdoorSerial;

        /// <summary>
        /// 室外机类别
        /// </summary>
        public OutdoorSerial OutdoorSerial
        {
            get { return _outdoorSerial; }
            set { _outdoorSerial = value; }
        }

        /// <summary>
        /// Holds ModelRoom rather than plain load rooms, so each room carries its chosen indoor
        /// units and suggested count.
        /// </summary>
        private List<ModelRoom> _rooms = new List<ModelRoom>();

        public List<ModelRoom> Rooms
        {
            get { return _rooms; }
            set { _rooms = value; }
        }

        private SelectionInfo _selectionInfo = new SelectionInfo();

        /// <summary>
        /// 选型结果（错误信息）
        /// </summary>
        public SelectionInfo SelectionInfo
        {
            get { return _selectionInfo; }
            set { _selectionInfo = value; }
        }
    }
}
