/*
 * Running counters for numbering the items of one system: the system number and how many outdoor
 * units, branches, indoor units and pipes have been numbered so far. Every count starts at 0 and
 * changes only through its setter. For example, after two branches are numbered, branchNum is 2.
 */
namespace IxdaRa
{
    /// <summary>
    /// 一个系统内的编号计数：系统号及已编的室外机、分歧管、室内机、配管个数
    /// </summary>
    public class NumberCorresp
    {
        public NumberCorresp()
        { }

        private int _systemNum;
        public int systemNum
        {
            get { return _systemNum; }
            set { _systemNum = value; }
        }

        private int _outdoorNum;
        public int outdoorNum
        {
            get { return _outdoorNum; }
            set { _outdoorNum = value; }
        }

        private int _branchNum;
        public int branchNum
        {
            get { return _branchNum; }
            set { _branchNum = value; }
        }

        private int _indoorNum;
        public int indoorNum
        {
            get { return _indoorNum; }
            set { _indoorNum = value; }
        }

        private int _pipeNum;
        public int pipeNum
        {
            get { return _pipeNum; }
            set { _pipeNum = value; }
        }
    }
}
