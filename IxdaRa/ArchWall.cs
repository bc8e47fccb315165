/*
 * Holds one building wall for the load model: whether it faces outside, its area, and the windows
 * set into it.
 */
using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 建筑墙体
    /// </summary>
    public class ArchWall
    {
        /// <summary>
        /// Defaults to true, so a wall counts as exterior unless a caller clears it.
        /// </summary>
        private bool _isOutwall = true;
        /// <summary>
        /// 是否为外墙
        /// </summary>
        public bool IsOutwall
        {
            get { return _isOutwall; }
            set { _isOutwall = value; }
        }

        private float _area;
        /// <summary>
        /// 墙体面积
        /// </summary>
        public float Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// Starts as an empty list, so windows can be added at once; the setter can still replace
        /// it, even with null.
        /// </summary>
        private List<ArchWindow> _windows = new List<ArchWindow>();

        /// <summary>
        /// 墙体上的窗户
        /// </summary>
        public List<ArchWindow> Windows
        {
            get { return _windows; }
            set { _windows = value; }
        }

    }
}
