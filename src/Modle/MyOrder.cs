/*
 * Holds one cart item in memory. Its value-type members are not nullable, so a new item starts
 * with Id, Price and Num at 0.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 购物车中的一项
    /// </summary>
    [Serializable]
    public class MyOrder
    {
        public int Id { get; set; }
        public string BagName { get; set; }
        public string SImg { get; set; }
        public string BagNum { get; set; }
        public string CName { get; set; }
        public decimal Price { get; set; }
        public int Num { get; set; }
        public string BagWeight { get; set; }
    }
}
