using System.Collections.Generic;

namespace IxdaRa
{
    /// <summary>
    /// 选型后的整栋房子
    /// </summary>
    public class ModelHouse
    {
        public ModelHouse()
        { }

        /// <summary>
        /// Starts empty: callers add systems right after new ModelHouse().
        /// </summary>
        private List<ModelSystem> _systems = new List<ModelSystem>();

        public List<ModelSystem> Systems
        {
            get { return _systems; }
            set { _systems = value; }
        }
    }
}
