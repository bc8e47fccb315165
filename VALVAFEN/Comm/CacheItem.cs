/*
 * Holds one keyed value with an optional lifetime: Value reads as null once LastUpdateTime plus
 * Timeout lies in the past, although the stored object stays referenced in the field.
 */
using System;

namespace VALVAFEN.Comm
{
    /// <summary>
    /// 缓存对象。
    /// </summary>
    [Serializable]
    public class CacheItem
    {
        private object _obj = null;

        ///<summary>
        ///初始化CacheItem类的新实例。
        ///</summary>
        public CacheItem()
        {
            // The expiry clock starts at construction; assigning Value later does not move
            // LastUpdateTime, so a refreshed value keeps its old age unless LastUpdateTime is
            // reset as well.
            LastUpdateTime = System.DateTime.Now;
        }

        /// <summary>
        /// 获取或设置缓存对象名称。
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置缓存对象值。
        /// </summary>
        public object Value
        {
            get
            {
                if (IsOld) //被缓存的项过期，返回空对象。
                {
                    return null;
                }
                else
                    return _obj;
            }
            set
            {
                _obj = value;
            }
        }

        /// <summary>
        /// 获取或设置缓存对象超时时间（超过此时间缓存对象被清除)。默认为空，如果为空代表无限。
        /// </summary>
        public TimeSpan Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// 获取一个值，标示该缓存对象是否已经过时。
        /// </summary>
        public bool IsOld
        {
            get
            {
                // A zero or negative Timeout, including the default TimeSpan, never expires; with
                // Timeout 30 s and LastUpdateTime 10:00:00 the item reads as old from just after
                // 10:00:30.
                if (Timeout.TotalMilliseconds > 0)
                {
                    return LastUpdateTime.AddMilliseconds(Timeout.TotalMilliseconds) < System.DateTime.Now;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// 获取或设置对象最后修改时间。
        /// </summary>
        public DateTime LastUpdateTime
        {
            get;
            set;
        }
    }
}
