/*
 * Each request draws a new four-character code, saves it in Session under the name passed as key,
 * and answers with that code drawn as a 70×24 PNG over six random silver lines. Every new image
 * with the same key overwrites the entry, so only the latest image's code is held.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.SessionState;

namespace Bag.Web
{
    /// <summary>
    /// 验证码图片：随机字符画成图片，字符存入查询字符串 key 所指的 Session 项
    /// </summary>
    public class ValidateCode : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // 30 symbols, so four draws give 30^4 = 810,000 possible codes.
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXY3456789";
            Random ran = new Random();
            string code = "";
            for (int i = 0; i < 4; i++)
                code += chars[ran.Next(chars.Length)];
            context.Session[context.Request["key"]] = code;

            using (Bitmap image = new Bitmap(70, 24))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 6; i++)
                    g.DrawLine(Pens.Silver, ran.Next(image.Width), ran.Next(image.Height), ran.Next(image.Width), ran.Next(image.Height));
                g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
                image.Save(ms, ImageFormat.Png);
                context.Response.ContentType = "image/png";
                // No-cache keeps a browser from showing an older image whose code no longer
                // matches the Session entry.
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                context.Response.BinaryWrite(ms.ToArray());
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
