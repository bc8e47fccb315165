/*
 * Estimates relative humidity from a dry-bulb and a wet-bulb temperature. The constructor fills a
 * 71-entry lookup table once. CalRelativeHumidity reads one entry by wet-bulb temperature and
 * lowers it by a term proportional to the dry/wet difference to get the vapour partial pressure.
 * It then divides that by a saturation pressure computed in closed form from the dry-bulb
 * temperature and clamps the ratio to 0..1.
 */
using System;

namespace GarsaLin.Common
{
    public class SelectorLogic
    {
        /// <summary>
        /// Index i holds the entry for a wet-bulb temperature of i - 20 in whole degrees, so the 71
        /// slots cover -20 through 50; CalRelativeHumidity multiplies the entry it reads by 100
        /// before use.
        /// </summary>
        private double[] m_fSaturatedVaporPressure = new double[71];
        double VALUE_B = 101325;  // 大气压
        /// <summary>
        /// Only used to build the dAirSpeed coefficient in CalRelativeHumidity.
        /// </summary>
        double AIR_SPEED = 4;     // 风速

        /// <summary>
        /// The table is an instance field, so each instance fills its own copy here;
        /// CalRelativeHumidity indexes it without further checks, relying on all 71 slots being
        /// set.
        /// </summary>
        public SelectorLogic()
        {
            m_fSaturatedVaporPressure[0] = 1.02;
            m_fSaturatedVaporPressure[1] = 1.13;
            m_fSaturatedVaporPressure[2] = 1.25;
            m_fSaturatedVaporPressure[3] = 1.37;
            m_fSaturatedVaporPressure[4] = 1.5;
            m_fSaturatedVaporPressure[5] = 1.65;
            m_fSaturatedVaporPressure[6] = 1.81;
            m_fSaturatedVaporPressure[7] = 1.98;
            m_fSaturatedVaporPressure[8] = 2.17;
            m_fSaturatedVaporPressure[9] = 2.37;
            m_fSaturatedVaporPressure[10] = 2.59;
            m_fSaturatedVaporPressure[11] = 2.83;
            m_fSaturatedVaporPressure[12] = 3.09;
            m_fSaturatedVaporPressure[13] = 3.36;
            m_fSaturatedVaporPressure[14] = 3.67;
            m_fSaturatedVaporPressure[15] = 4;
            m_fSaturatedVaporPressure[16] = 4.36;
            m_fSaturatedVaporPressure[17] = 4.75;
            m_fSaturatedVaporPressure[18] = 5.16;
            m_fSaturatedVaporPressure[19] = 5.61;
            m_fSaturatedVaporPressure[20] = 6.09;
            m_fSaturatedVaporPressure[21] = 6.56;
            m_fSaturatedVaporPressure[22] = 7.04;
            m_fSaturatedVaporPressure[23] = 7.57;
            m_fSaturatedVaporPressure[24] = 8.11;
            m_fSaturatedVaporPressure[25] = 8.7;
            m_fSaturatedVaporPressure[26] = 9.32;
            m_fSaturatedVaporPressure[27] = 9.99;
            m_fSaturatedVaporPressure[28] = 10.7;
            m_fSaturatedVaporPressure[29] = 11.46;
            m_fSaturatedVaporPressure[30] = 12.25;
            m_fSaturatedVaporPressure[31] = 13.09;
            m_fSaturatedVaporPressure[32] = 13.99;
            m_fSaturatedVaporPressure[33] = 14.94;
            m_fSaturatedVaporPressure[34] = 15.95;
            m_fSaturatedVaporPressure[35] = 17.01;
            m_fSaturatedVaporPressure[36] = 18.13;
            m_fSaturatedVaporPressure[37] = 19.32;
            m_fSaturatedVaporPressure[38] = 20.59;
            m_fSaturatedVaporPressure[39] = 21.92;
            m_fSaturatedVaporPressure[40] = 23.31;
            m_fSaturatedVaporPressure[41] = 24.8;
            m_fSaturatedVaporPressure[42] = 26.37;
            m_fSaturatedVaporPressure[43] = 28.02;
            m_fSaturatedVaporPressure[44] = 29.77;
            m_fSaturatedVaporPressure[45] = 31.6;
            m_fSaturatedVaporPressure[46] = 33.53;
            m_fSaturatedVaporPressure[47] = 35.56;
            m_fSaturatedVaporPressure[48] = 37.71;
            m_fSaturatedVaporPressure[49] = 39.95;
            m_fSaturatedVaporPressure[50] = 42.32;
            m_fSaturatedVaporPressure[51] = 44.82;
            m_fSaturatedVaporPressure[52] = 47.43;
            m_fSaturatedVaporPressure[53] = 50.18;
            m_fSaturatedVaporPressure[54] = 53.07;
            m_fSaturatedVaporPressure[55] = 56.1;
            m_fSaturatedVaporPressure[56] = 59.26;
            m_fSaturatedVaporPressure[57] = 62.6;
            m_fSaturatedVaporPressure[58] = 66.09;
            m_fSaturatedVaporPressure[59] = 69.75;
            m_fSaturatedVaporPressure[60] = 73.58;
            m_fSaturatedVaporPressure[61] = 77.59;
            m_fSaturatedVaporPressure[62] = 81.8;
            m_fSaturatedVaporPressure[63] = 86.18;
            m_fSaturatedVaporPressure[64] = 90.79;
            m_fSaturatedVaporPressure[65] = 95.6;
            m_fSaturatedVaporPressure[66] = 100.61;
            m_fSaturatedVaporPressure[67] = 105.87;
            m_fSaturatedVaporPressure[68] = 111.33;
            m_fSaturatedVaporPressure[69] = 117.07;
            m_fSaturatedVaporPressure[70] = 123.04;
        }

        public double CalRelativeHumidity(double nDryBallTemp,double nWetBallTemp)
        {
            // 接近干球温度下的饱和水蒸气分压力Pb
            double fSaturatePressure = 0.0;
            // 温度的绝对值
            double fAbsTemp = 273.15 + nDryBallTemp;
            double fSavePressure = 0.0;
            double fRelativeHumidity = 0.0;

            const double dbKsta = -5674.5359;
            const double dbKstb = 6.3925247;
            const double dbKstc = -0.009677843;
            const double dbKstd = 0.00000062215701;
            const double dbKste = 0.0000000020747825;
            const double dbKstf = -0.0000000000009484024;
            const double dbKstg = 4.1635019;
            const double dbKsth = -5800.2206;
            const double dbKsti = 1.3914993;
            const double dbKstj = -0.04860239;
            const double dbKstk = 0.000041764768;
            const double dbKstl = -0.000000014452093;
            const double dbKstm = 6.5459673;

            // With AIR_SPEED = 4 this is 0.00001 * (65 + 1.6875) = 0.000666875; a larger air speed
            // shrinks the coefficient toward 0.00065.
            double dAirSpeed = 0.00001 * (65 + 6.75 / AIR_SPEED);

            int nIndex = 0;    // Pb数组下标变量标识符
            double bs = 0.0;
            double dPb = 0.0;

            // Pb数组下标
            if ((int)nWetBallTemp + 20 > 70)
                nIndex = 70;
            else if ((int)nWetBallTemp + 20 < 0)
                nIndex = 0;
            else
                nIndex = (int)nWetBallTemp + 20;

            // The cast truncates toward zero and the index is clamped to 0..70, so a wet-bulb of
            // 20.7 reads slot 40, -0.5 reads slot 20 as if it were 0, and anything of 50 or more
            // reads slot 70; there is no interpolation between slots.
            bs = m_fSaturatedVaporPressure[nIndex] * 100;
            // Worked example: dry 25, wet 20 gives bs = 23.31 * 100 = 2331 and dPb = 2331 -
            // 0.000666875 * 5 * 101325 ≈ 2331 - 337.9 = 1993.1. A large dry/wet difference can
            // drive dPb negative, which the clamp below turns into 0.
            dPb = (bs - dAirSpeed * (nDryBallTemp - nWetBallTemp) * VALUE_B);

            // 根据温度不同，采用不同的计算公式计算饱和空气中的水蒸气分压力Pb
            if (nDryBallTemp >= -100 && nDryBallTemp < 0)
            {
                // Each branch sums to the natural log of the saturation pressure at the absolute
                // temperature, one coefficient set for below 0 and one for 0 up to 200; the choice
                // depends on the dry-bulb temperature, not the wet-bulb.
                fSaturatePressure = dbKsta / fAbsTemp +
                        dbKstb +
                        dbKstc * fAbsTemp +
                        dbKstd * fAbsTemp * fAbsTemp +
                        dbKste * fAbsTemp * fAbsTemp * fAbsTemp +
                        dbKstf * fAbsTemp * fAbsTemp * fAbsTemp * fAbsTemp +
                        dbKstg * Math.Log(fAbsTemp);
            }
            else if (nDryBallTemp >= 0 && nDryBallTemp < 200)
            {
                fSaturatePressure = dbKsth / fAbsTemp +
                        dbKsti +
                        dbKstj * fAbsTemp +
                        dbKstk * fAbsTemp * fAbsTemp +
                        dbKstl * fAbsTemp * fAbsTemp * fAbsTemp +
                        dbKstm * Math.Log(fAbsTemp);
            }

            // A dry-bulb below -100 or at 200 and above matches neither branch, so the exponent
            // stays 0, the divisor is exp(0) = 1 and the ratio is dPb itself before clamping.
            fSavePressure = Math.Exp(fSaturatePressure);
            fRelativeHumidity = dPb / fSavePressure;

            // The result is a fraction, not a percentage, and these two clamps keep it in 0..1
            // even when dPb is negative or larger than the saturation pressure.
            if (fRelativeHumidity < 0)
            {
                fRelativeHumidity = 0;
            }

            if (fRelativeHumidity > 1)
            {
                fRelativeHumidity = 1;
            }

            return fRelativeHumidity;
        }
    }
}
