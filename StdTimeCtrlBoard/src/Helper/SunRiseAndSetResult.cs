/*
 * Holds one sunrise time and one sunset time, set once by the constructor and then exposed only
 * through read-only properties. No calculation happens here.
 */
using System;

namespace StdTimeCtrlBoard.Helper
{
    /// <summary>
    /// @brief 日出日落计算结果
    /// </summary>
    public class SunRiseAndSetResult
    {
        private DateTime sunriseTime;
        private DateTime sunsetTime;

        public SunRiseAndSetResult(DateTime sunrise, DateTime sunset)
        {
            sunriseTime = sunrise;
            sunsetTime = sunset;
        }

        public DateTime SunriseTime { get { return sunriseTime; } }
        public DateTime SunsetTime { get { return sunsetTime; } }
    }
}
