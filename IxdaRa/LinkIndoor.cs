/*
 * Leaf node of the tube tree that wraps one indoor unit and its wire material. It counts as one
 * failed indoor and adds no tube length, so lengths come only from the branches above it.
 */
namespace IxdaRa
{
    public class LinkIndoor : EnergyCell
    {
        private Indoor _indoor;
        

        private AssistMaterial _wire;

        public Indoor Indoor
        {
            get { return _indoor; }
            set { _indoor = value; }
        }

        /// <summary>
        /// 导线/隔栅的材料
        /// </summary>
        public AssistMaterial Wire
        {
            get { return _wire; }
            set { _wire = value; }
        }

        public override float GetEnergyValue()
        {
            // The unit's cooling power is the energy, so Indoor must be set before this is called.
            return Indoor.CoolPower;
        }

        public override int GetFailIndoorsCount()
        {
            return 1;
        }

        public override float GetMaxEqualTubeLength()
        {
            return 0;
        }

        public override float GetSumTubeLength()
        {
            return 0;
        }

        public override bool HasChildren()
        {
            return false;
        }

    }
}
