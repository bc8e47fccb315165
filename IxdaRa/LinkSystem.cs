/*
 * Groups a piping tree, rooted at an outdoor unit, with the result of checking it and three
 * height-difference figures. SelectionInfo starts as an empty result, so HasError is false until
 * errors are added, and the three falls start at 0.
 */
namespace IxdaRa
{
    /// <summary>
    /// 配管系统：以室外机为根的配管树及其高差限制
    /// </summary>
    public class LinkSystem
    {
        public LinkSystem()
        { }

        private LinkOutdoor _linkOutdoor;

        /// <summary>
        /// 配管树的根
        /// </summary>
        public LinkOutdoor LinkOutdoor
        {
            get { return _linkOutdoor; }
            set { _linkOutdoor = value; }
        }

        /// <summary>
        /// Created at construction, so callers can add errors without checking for null.
        /// </summary>
        private SelectionInfo _selectionInfo = new SelectionInfo();

        /// <summary>
        /// 配管选型结果（错误信息）
        /// </summary>
        public SelectionInfo SelectionInfo
        {
            get { return _selectionInfo; }
            set { _selectionInfo = value; }
        }

        /// <summary>
        /// The upward and downward limits are held separately rather than as one signed value.
        /// </summary>
        private float _upMaxFall = 0;
        /// <summary>
        /// 向上最大层高
        /// </summary>
        public float UpMaxFall
        {
            get { return _upMaxFall; }
            set { _upMaxFall = value; }
        }

        private float _downMaxFall = 0;
        /// <summary>
        /// 向下最大层高
        /// </summary>
        public float DownMaxFall
        {
            get { return _downMaxFall; }
            set { _downMaxFall = value; }
        }

        private float _maxIndoorsFall = 0;
        /// <summary>
        /// 内机间最大高差
        /// </summary>
        public float MaxIndoorsFall
        {
            get { return _maxIndoorsFall; }
            set { _maxIndoorsFall = value; }
        }
    }
}
