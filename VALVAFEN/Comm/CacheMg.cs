namespace VALVAFEN.Comm
{
    /// <summary>
    /// 缓存管理(按名称区分的一组 CacheItem)
    /// </summary>
    public class CacheMg
    {
        private string _name;

        /// <param name="name">缓存名称</param>
        public CacheMg(string name)
        {
            _name = name;
        }
    }
}
