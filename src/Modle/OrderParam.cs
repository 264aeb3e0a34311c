/*
 * Holds a payment result. Price and TrxId are kept as strings, so any numeric conversion is left
 * to the caller.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 在线支付结果
    /// </summary>
    [Serializable]
    public class OrderParam
    {
        public bool IsTrue { get; set; }
        public string OrderNum { get; set; }
        public string Price { get; set; }
        public string TrxId { get; set; }
    }
}
