/*
 * Holds a county row, loaded in id order into Application["county"] by Global at start-up.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 县
    /// </summary>
    [Serializable]
    public class County
    {
        public int? ID { get; set; }
        public string CountyName { get; set; }
        public int? CID { get; set; }
    }
}
