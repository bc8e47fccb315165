
/*
 * Declares the three private unit kinds FloorCalculator tells apart, numbered 0 to 2.
 */
namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        private enum UnitType
        {
            ODUS = 0,
            BRANCH = 1,
            IDUS = 2
        }
    }
}
