/*
 * Holds an order state row, listed in id order by OrderStateManager.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 订单状态
    /// </summary>
    [Serializable]
    public class OrderState
    {
        public int? ID { get; set; }
        public string StateName { get; set; }
    }
}
