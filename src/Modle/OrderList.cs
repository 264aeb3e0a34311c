/*
 * Holds one detail line of an order, tied to it by OrderNum. OrderListManager counts lines by PID.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 订单明细，BagNum 为数量
    /// </summary>
    [Serializable]
    public class OrderList
    {
        public int? ID { get; set; }
        public string OrderNum { get; set; }
        public int? PID { get; set; }
        public int? BagNum { get; set; }
    }
}
