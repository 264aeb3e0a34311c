using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Web;


namespace Bag.Web
{
    #region 缩放模式
    /// <summary>
    /// 缩放模式
    /// </summary>
    public enum ThubMode
    {

        /// <summary>
        /// Only Cut fills both given sizes without distortion; W and H keep the aspect ratio.
        /// </summary>
        WH=0,//指定高宽缩放（可能变形）                
        W = 1, //指定宽，高按比例                    
        H = 2, //指定高，宽按比例
        Cut = 3 //指定高宽裁减（不变形） 
    }
    #endregion
}
