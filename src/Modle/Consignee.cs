/*
 * Holds a shipping address row. UserID is the owner that UpdConsignee compares with the stored row
 * before writing.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 收货地址，ConAddress 为“省 市 县 街道”
    /// </summary>
    [Serializable]
    public class Consignee
    {
        public int? ID { get; set; }
        public string ConName { get; set; }
        public string ConAddress { get; set; }
        public string Zip { get; set; }
        public string MobilePhone { get; set; }
        public string Phone { get; set; }
        public int? UserID { get; set; }
    }
}
