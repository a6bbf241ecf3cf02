/*
 * Midpoint shift of a location: how many minutes the middle of the night (halfway between sunset
 * on the given date and sunrise on the next day) lies after 00:00, in the location's nominal
 * standard time (UTC + round(longitude / 15) hours, no daylight saving). Sunrise and sunset come
 * from the NOAA solar equations (declination and equation of time, zenith 90.833°). Callers pass
 * the winter solstice and keep latitudes within ±65°, where the sun always rises and sets.
 */
using System;

namespace StdTimeCtrlBoard.Helper
{
    public static class Extreme
    {
        /// <summary>
        /// 计算夜间中点相对零点的偏移(分钟)
        /// </summary>
        public static short GetExtreme(DateTime date, double longitude, double latitude)
        {
            double zoneHours = Math.Round(longitude / 15);
            DateTime day = date.Date;
            SunRiseAndSetResult today = GetSunRiseAndSet(day, longitude, latitude, zoneHours);
            SunRiseAndSetResult tomorrow = GetSunRiseAndSet(day.AddDays(1), longitude, latitude, zoneHours);
            DateTime sunset = today.SunsetTime;
            DateTime midpoint = sunset.AddTicks((tomorrow.SunriseTime - sunset).Ticks / 2);
            return (short)Math.Round((midpoint - day.AddDays(1)).TotalMinutes);
        }

        /// <summary>
        /// 日出日落时间(当地标准时间)
        /// </summary>
        private static SunRiseAndSetResult GetSunRiseAndSet(DateTime day, double longitude, double latitude, double zoneHours)
        {
            double gamma = 2 * Math.PI / (DateTime.IsLeapYear(day.Year) ? 366 : 365) * (day.DayOfYear - 1);
            double eqTime = 229.18 * (0.000075 + 0.001868 * Math.Cos(gamma) - 0.032077 * Math.Sin(gamma)
                - 0.014615 * Math.Cos(2 * gamma) - 0.040849 * Math.Sin(2 * gamma));
            double decl = 0.006918 - 0.399912 * Math.Cos(gamma) + 0.070257 * Math.Sin(gamma)
                - 0.006758 * Math.Cos(2 * gamma) + 0.000907 * Math.Sin(2 * gamma)
                - 0.002697 * Math.Cos(3 * gamma) + 0.00148 * Math.Sin(3 * gamma);
            double lat = latitude * Math.PI / 180;
            double hourAngle = Math.Acos(Math.Cos(90.833 * Math.PI / 180) / (Math.Cos(lat) * Math.Cos(decl))
                - Math.Tan(lat) * Math.Tan(decl)) * 180 / Math.PI;
            double noon = 720 - 4 * longitude - eqTime + zoneHours * 60;
            return new SunRiseAndSetResult(day.AddMinutes(noon - 4 * hourAngle), day.AddMinutes(noon + 4 * hourAngle));
        }
    }
}
