/*
 * Produces sample series whose length is set by DataLength. GetYData returns a ramp of indices and
 * GetZData a sine shifted by Phase. Each call builds a fresh array, so the results of earlier
 * calls are never changed.
 */
using System;

namespace Ellatro.UI20.AnalysisControls
{
    public class DataGenerator
    {
        public int DataLength
        {
            get;
            set;
        }

        public double Phase
        {
            get;
            set;
        }

        /// <summary>
        /// 获取Y轴数据
        /// </summary>
        /// <returns></returns>
        public double[] GetYData()
        {
            return GetLine();
        }

        /// <summary>
        /// 获取Z数据
        /// </summary>
        /// <returns></returns>
        public double[] GetZData()
        {
            return GetSin();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        private double[] GetArray()
        {
            // A DataLength of zero gives empty arrays, and a negative one throws
            // OverflowException.
            return new double[DataLength];
        }

        /// <summary>
        /// 获取正弦
        /// </summary>
        /// <returns></returns>
        private double[] GetSin()
        {
            double[] yData = GetArray();

            for (int i = 0; i < yData.Length; ++i)
            {
                // The angle advances by 32π over the whole array, which is always 16 full cycles
                // whatever the length; with 64 points, i = 4 gives Phase + 2π, one cycle.
                yData[i] = Math.Sin(Phase + Math.PI * 32 * i / yData.Length);
            }

            return yData;
        }

        /// <summary>
        /// 获取线
        /// </summary>
        /// <returns></returns>
        private double[] GetLine()
        {
            double[] tData = GetArray();

            for (int i = 0; i < tData.Length; ++i)
            {
                // Values run from 0 to DataLength - 1, matching each index to the Z sample at that
                // index.
                tData[i] = i;
            }

            return tData;
        }
    }
}
