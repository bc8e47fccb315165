/*
 * Extends the load room with the outcome of selection: the chosen indoor units, a suggested unit
 * count, and the room's cooling load and air volume. The indoor list starts empty, ready for
 * adding.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型后的房间：在负荷房间上加所选室内机和建议台数
    /// </summary>
    public class ModelRoom : BurthenRoom
    {
        public ModelRoom()
        { }

        /// <summary>
        /// Starts as an empty list, so reading Indoors[0] needs at least one unit added first.
        /// </summary>
        private List<Indoor> _indoors = new List<Indoor>();

        /// <summary>
        /// 所选室内机，第一台为负荷最大的那台
        /// </summary>
        public List<Indoor> Indoors
        {
            get { return _indoors; }
            set { _indoors = value; }
        }

        /// <summary>
        /// Stored on its own, so it can differ from Indoors.Count; for example, an advice of 2 can
        /// sit beside a list holding one unit.
        /// </summary>
        private int _adviceIndoorNum;

        /// <summary>
        /// 建议室内机台数
        /// </summary>
        public int AdviceIndoorNum
        {
            get { return _adviceIndoorNum; }
            set { _adviceIndoorNum = value; }
        }

        private double _coolLoad;

        /// <summary>
        /// 冷负荷
        /// </summary>
        public double CoolLoad
        {
            get { return _coolLoad; }
            set { _coolLoad = value; }
        }

        private double _windLoad;

        /// <summary>
        /// 风量
        /// </summary>
        public double WindLoad
        {
            get { return _windLoad; }
            set { _windLoad = value; }
        }
    }
}
