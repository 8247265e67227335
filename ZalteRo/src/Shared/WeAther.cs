/*
 * Serializable classes whose public fields mirror a weather and air-quality reply: AirQuality
 * holds a status code, message, Rc part and a Data part, and Data nests city, air index and
 * current-condition records. Most values are kept as strings, so callers parse numbers themselves.
 */
using System;

namespace Shared
{
    #region  天气结构
    [Serializable]
    public class AirQuality
    {
        /// <summary>
        /// Status code of the whole reply, next to its text message.
        /// </summary>
        public int code;
        /// <summary>
        /// Holds the city, air-quality and condition parts; it is null unless assigned.
        /// </summary>
        public Data data;
        public string msg;
        public Rc rc;
    }
    [Serializable]
    public class Aqi
    {
        public string cityName;
        public string co;
        public string coC;
        public string no2;
        public string no2C;
        public string o3;
        public string o3C;
        public string pm10;
        public string pm10C;
        public string pm25;
        public string pm25C;
        public string pubtime;
        public string rank;
        public string so2;
        public string so2C;
        /// <summary>
        /// Like every pollutant field here this is a string, so it must be parsed before any
        /// numeric comparison.
        /// </summary>
        public string value;
    }
    [Serializable]
    public class City
    {
        /// <summary>
        /// The only numeric field in City; the names and timezone are strings.
        /// </summary>
        public int cityId;
        public string counname;
        public string name;
        public string pname;
        public string timezone;
    }
    [Serializable]
    public class Condition
    {
        public string condition;
        public string humidity;
        public string icon;
        /// <summary>
        /// Temperature and humidity are strings, not numbers.
        /// </summary>
        public string temp;
        public string updatetime;
        public string windDir;
        public string windLevel;
    }

    [Serializable]
    public class Data
    {
        public City city;
        public Aqi aqi;
        public Condition condition;
    }
    [Serializable]
    public class Rc
    {
        /// <summary>
        /// An int code and a string, both taken as given.
        /// </summary>
        public int c;
        public string p;
    }
    #endregion
}
