/*
 * Holds a city row, loaded in id order into Application["city"] by Global at start-up.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 市
    /// </summary>
    [Serializable]
    public class City
    {
        public int? ID { get; set; }
        public string CityName { get; set; }
        public int? PID { get; set; }
    }
}
