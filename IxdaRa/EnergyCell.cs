/*
 * Abstract node of a tube tree; each cell reports its energy, failed indoor count, tube lengths,
 * and whether it has children.
 */
namespace IxdaRa
{
    public abstract class EnergyCell
    {
        public abstract float GetEnergyValue();

        public abstract int GetFailIndoorsCount();

        public abstract float GetMaxEqualTubeLength();

        public abstract float GetSumTubeLength();

        public abstract bool HasChildren();
    }
}
