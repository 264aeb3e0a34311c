/*
 * Holds a province row, cached in Application["province"] by Global at start-up.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 省
    /// </summary>
    [Serializable]
    public class Province
    {
        public int? ID { get; set; }
        public string ProName { get; set; }
    }
}
