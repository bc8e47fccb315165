/*
 * Branch node of the tube tree whose values are built from its failed tubes plus the branch's own
 * internal equal tube length. That length is worked out lazily from BranchSort.SortCN: 1 for
 * "分歧集管", and 0.5 for "Y型分歧管" or any other name. Energy and failed indoor counts are plain sums
 * over the failed tubes.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxdaRa
{
    public class LinkBranch : EnergyCell
    {
        private float _equalTubeLength = 0;//经过多做处理后的内部等长管
        private int _num = 0; // 分歧管的序号

        public int Num
        {
            get { return _num; }
            set { _num = value; }
        }

        private Branch _branch;

        public Branch Branch
        {
            get { return _branch; }
            set { _branch = value; }
        }

        private List<LinkTube> _failTubes = new List<LinkTube>();   //不合格的分支

        public List<LinkTube> FailTubes
        {
            get { return _failTubes; }
        }

        /// <summary>
        /// 分歧管的内部等长管
        /// </summary>
        private float _EqualTubeLength
        {
            get
            {
                // Zero means not yet computed; every case returns a nonzero value, so the lookup
                // runs once, and BranchSort must be set before first use.
                if (_equalTubeLength == 0) _equalTubeLength = _getEqualTubeLength();
                return _equalTubeLength;
            }
        }

        private float _getEqualTubeLength()
        {
            switch (BranchSort.SortCN)
            {
                case "Y型分歧管":
                    return 0.5f;
                case "分歧集管":
                    return 1;
                default:
                    return 0.5f;
            }
        }
        private BranchSort _branchSort;
        public BranchSort BranchSort
        {
            get { return _branchSort; }
            set { _branchSort = value; }
        }

        public override float GetEnergyValue()
        {
            return _failTubes.Select(x => x.FailEnergy).Sum();
        }

        public override int GetFailIndoorsCount()
        {
            return _failTubes.Select(x => x.FailIndoorsCount).Sum();
        }

        public override float GetMaxEqualTubeLength()
        {
            // Each tube's longest path is extended by this branch's internal length, so tubes of 3
            // and 5 at a Y branch give 5.5; FailTubes must not be empty, since Max throws on an
            // empty sequence.
            return _failTubes.Select(x => x.MaxEqualTubeLength + _EqualTubeLength).Max();
        }

        public override float GetSumTubeLength()
        {
            // The internal length is added once per branch, not per tube, so tubes of 3 and 5 at a
            // Y branch give 8.5.
            return _failTubes.Select(x => x.SumTubeLength).Sum() + _EqualTubeLength;
        }

        public override bool HasChildren()
        {
            // Always true, so a branch counts as an inner node however many failed tubes it holds.
            return true;
        }

    }

}
