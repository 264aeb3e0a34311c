/*
 * Holds an order row from [Order], written together with its OrderList lines by
 * OrderManager.SubmitOrder, which returns the new ID. It carries its own copy of the recipient
 * name, address, zip and phone fields also found on Consignee.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 订单
    /// </summary>
    [Serializable]
    public class Order
    {
        public int? ID { get; set; }
        public string OrderNum { get; set; }
        public DateTime? OrderTime { get; set; }
        public int? UID { get; set; }
        public int? ShipID { get; set; }
        /// <summary>
        /// The lower-case c only matters to C# callers, since SqlHelper's column lookup ignores
        /// case.
        /// </summary>
        public int? conID { get; set; }
        public decimal? SumPrice { get; set; }
        public int? SumNum { get; set; }
        public DateTime? Lasttime { get; set; }
        public string Payment { get; set; }
        public string PayStatus { get; set; }
        public string Msg { get; set; }
        public string DelStatus { get; set; }
        public string UserName { get; set; }
        public string ConName { get; set; }
        public string ConAddress { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string MobilePhone { get; set; }
        public string Remarks { get; set; }
    }
}
