/*
 * Serializable favorites record whose ID, PID, UID and ATime may each be null.
 */
using System;

namespace Bag.Modle
{
    /// <summary>
    /// 收藏
    /// </summary>
    [Serializable]
    public class Stow
    {
        public int? ID { get; set; }
        public int? PID { get; set; }
        public int? UID { get; set; }
        public DateTime? ATime { get; set; }
    }
}
