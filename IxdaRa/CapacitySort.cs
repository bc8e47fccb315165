/*
 * Plain data holder pairing an integer key with a string of usable indoor unit models; each
 * property just reads and writes its backing field.
 */
namespace IxdaRa
{
    /// <summary>
    /// 分歧管所对应的能力表
    /// </summary>
    public class CapacitySort
    {
        private int _id;//主键

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _useToModel;//所能使用的室内机类型

        public string UseToModel
        {
            get { return _useToModel; }
            set { _useToModel = value; }
        }
    }
}
