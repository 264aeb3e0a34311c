/*
 * Holds a color lookup row, filled by SqlHelper from the columns id and colorName.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 商品颜色
    /// </summary>
    [Serializable]
    public class BagColor
    {
        public int? ID { get; set; }
        public string ColorName { get; set; }
    }
}
