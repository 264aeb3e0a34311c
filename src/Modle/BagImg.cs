/*
 * Holds a product image row. PID is matched against the product id by BagImgManager, and OID
 * orders images within one product.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 商品图片
    /// </summary>
    [Serializable]
    public class BagImg
    {
        public int? ID { get; set; }
        public int? PID { get; set; }
        public int? OID { get; set; }
        public string SImg { get; set; }
        public string BImg { get; set; }
    }
}
