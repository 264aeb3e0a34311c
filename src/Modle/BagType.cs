/*
 * Holds a product type row read by BagTypeManager; its members are nullable to fit SqlHelper's
 * mapping.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 商品类型
    /// </summary>
    [Serializable]
    public class BagType
    {
        public int? ID { get; set; }
        public string TypeName { get; set; }
        public int? OrderID { get; set; }
        public int? Point { get; set; }
    }
}
