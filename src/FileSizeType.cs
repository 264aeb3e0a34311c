/*
 * Byte multipliers for size units, so a count times MB gives bytes.
 */
using System;
using System.Web;

namespace Bag.Web
{
    public enum FileSizeType
    {
        Byte = 1,
        KB = 1024,
        MB = 1024 * 1024,
    }
}
