/*
 * Holds a product row from the bags table. SqlHelper maps columns to these properties by name.
 * Every value type is nullable, so members left unset are skipped on insert and update rather than
 * written as 0.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 商品
    /// </summary>
    [Serializable]
    public class BagPro
    {
        public int? ID { get; set; }
        public string BagNum { get; set; }
        public string BagName { get; set; }
        public decimal? MPrice { get; set; }
        public decimal? Price { get; set; }
        public string Brand { get; set; }
        public string Fabrics { get; set; }
        public string Series { get; set; }
        public string BagModle { get; set; }
        public string Specs { get; set; }
        public string Liner { get; set; }
        public string BagWeight { get; set; }
        public string BagShow { get; set; }
        public string BagSay { get; set; }
        public string Sex { get; set; }
        public int? CID { get; set; }
        /// <summary>
        /// Filtered against the type id passed to BagManager.GetListByTypeID.
        /// </summary>
        public int? TID { get; set; }
        public DateTime? PTime { get; set; }
        public string Remark { get; set; }
        public int? AdminID { get; set; }
        /// <summary>
        /// BagManager.GetListRx selects only products whose value is '是'.
        /// </summary>
        public string Usage { get; set; }
    }
}
