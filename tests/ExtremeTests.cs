/*
 * Calls Extreme.GetExtreme for one day and checks how its result moves: near zero at (0, 50),
 * within 2 when 50 becomes 10, about 20 lower at 5 and about 16 higher at 11.
 */
using System;
using StdTimeCtrlBoard.Helper;
using Xunit;

namespace Tests
{
    public class ExtremeTests
    {
        [Fact]
        public void MidpointShiftFollowsTheSunNotTheLatitude()
        {
            var day = new DateTime(2026, 12, 21);
            short centre = Extreme.GetExtreme(day, 0, 50);
            Assert.InRange(centre, -5, 5);
            Assert.InRange(Extreme.GetExtreme(day, 0, 10) - centre, -2, 2);
            Assert.InRange(Extreme.GetExtreme(day, 5, 50) - centre, -22, -18);
            Assert.InRange(Extreme.GetExtreme(day, 11, 50) - centre, 14, 18);
        }
    }
}
