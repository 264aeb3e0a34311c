/*
 * Extension methods that let any object go through Convert's number and date conversions, and let
 * a Repeater take a data source and bind in one call.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Bag.Web
{
    /// <summary>
    /// 常用的asp.net 类型扩展
    /// </summary>
    public static class ExHelper
    {
        /// <summary>
        /// 类型转换扩展
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int ToInt32(this object obj)
        {
            // Uses Convert, so a null object yields 0, a non-numeric string throws
            // FormatException, and an out-of-range value throws OverflowException.
            return Convert.ToInt32(obj);
        }
        public static double ToDouble(this object obj)
        {
            return Convert.ToDouble(obj);
        }
        public static decimal ToDecimal(this object obj)
        {
            return Convert.ToDecimal(obj);
        }
        public static DateTime ToDateTime(this object obj)
        {
            // A null object yields DateTime.MinValue, and strings are parsed with the current
            // culture.
            return Convert.ToDateTime(obj);
        }
        /// <summary>
        /// 扩展repeater数据绑定
        /// </summary>
        /// <param name="repeater"></param>
        /// <param name="dataSource"></param>
        public static void DataSourceBind(this Repeater repeater, object dataSource)
        {
            repeater.DataSource = dataSource;
            // DataBind must follow the assignment so the Repeater's items are rebuilt from the new
            // source.
            repeater.DataBind();
        }
    }
}
