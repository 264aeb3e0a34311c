/*
 * Serializable record of one shipping method: a nullable ID and its ShipName.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 配送方式
    /// </summary>
    [Serializable]
    public class Shipping
    {
        public int? ID { get; set; }
        public string ShipName { get; set; }
    }
}
