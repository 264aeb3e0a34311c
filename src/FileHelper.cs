/*
 * Static helpers for saving uploaded images, documents and videos under a folder of the web root,
 * sending a file as a download, deleting files, making thumbnails, drawing distinct random numbers
 * and sending mail. The three upload methods share one flow. Each checks that a file was posted,
 * checks its type, compares its length against maxSize times the integer value of fileSizeType and
 * creates the target folder. It then saves the file under a name built from the time and a random
 * number and returns the web path directory/name, or null with the reason in msg. MakeThumbUpload
 * chains UpLoadImg into MakeThumb.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Net.Mail;
using System.IO;
using System.Text;
namespace Bag.Web
{
    /// <summary>
    /// 上传文件及下载
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="fileUpload">上传文件控件</param>
        /// <param name="dirname">文件目录</param>
        /// <param name="maxSize">上传文件最大大小</param>
        /// <param name="fileSizeType">上传文件大小单位</param>
        /// <param name="msg">返回操作提示信息</param>
        /// <returns>返回上传文件对应的路径，不带域名，格式：目录/文件名。  如果上传文件无效则返回null</returns>
        public static string UpLoadImg(FileUpload fileUpload, string dirname, int maxSize, FileSizeType fileSizeType, out string msg)
        {
            //上传文件的最大大小
            int MaxSize = maxSize * (int)fileSizeType;
            // msg is assigned on every return path, as an out parameter requires; callers such as
            // the bag image page display it directly.
            if (fileUpload.HasFile == false)//是否选择文件
            {
                msg = "提示：请选择要上传的文件";
                return null;
            }
            string fileType = fileUpload.PostedFile.ContentType;

            // Both the browser-reported content type and the name's extension must be image types.
            // The two lists differ, so a .png sent as image/x-png passes, but a .tif never does.
            if ((fileType == "image/bmp" || fileType == "image/gif" || fileType == "image/jpg" || fileType == "image/jpeg" || fileType == "image/pjpeg" || fileType == "image/png" || fileType == "image/x-png")
                && IsImageSuffix(Path.GetExtension(fileUpload.FileName)))
            {
                //上传文件大小
                double fileSize = fileUpload.PostedFile.ContentLength;
                // The limit is maxSize times the integer value of fileSizeType, so that value
                // works as the byte count of one unit. The message divides by it again and shows
                // at least 0.01 so that tiny files do not read as 0.00.
                if (fileSize > MaxSize)
                {
                    msg = "提示：文件大小为" + (((fileSize / (int)fileSizeType) < 0.01) ? 0.01 : (fileSize / (int)fileSizeType)).ToString("#0.00") + fileSizeType.ToString() + "，不允许超过" + maxSize + fileSizeType.ToString();
                    return null;
                }
                string filename = fileUpload.PostedFile.FileName;

                //文件信息
                FileInfo fileinfo = new FileInfo(filename);
                //取后缀
                string suffix = Path.GetExtension(fileUpload.FileName).ToLower();
                Random ran = new Random();

                //判断文件保存路径是否存在
                //服务器端保存文件的路径
                string serverSaveDir = HttpContext.Current.Server.MapPath("~/" + dirname);
                // The folder is created on demand under the application root, so dirname is a
                // root-relative folder such as "pImg".
                if (!Directory.Exists(serverSaveDir))
                    Directory.CreateDirectory(serverSaveDir);
                //页面显示目录
                dirname += (dirname.LastIndexOf("/") == dirname.Length - 1 ? "" : "/");

                //新文件名
                string newFilename = DateTime.Now.ToString("yyMMddHHmmssffff") + ran.Next(10000, 99999).ToString() + suffix;
                //保存文件的完整路径(加文件名)
                string fileSavePath = (serverSaveDir + "/" + newFilename);
                // The new name is sixteen digits of the current time down to ten-thousandths of a
                // second, then a random number from 10000 to 99998, then the lower-case extension.
                // The existence check turns a rare clash into a refusal instead of an overwrite.
                if (File.Exists(fileSavePath) == false)
                {
                    try
                    {
                        //开始保存文件
                        fileUpload.SaveAs(fileSavePath);
                        msg = "提示：文件“" + newFilename + "”成功上传，文件类型为：" + fileUpload.PostedFile.ContentType + "，文件大小为：" + ((fileSize / (int)FileSizeType.KB) < 0.01 ? 0.01 : (fileSize / (int)FileSizeType.KB)).ToString("#0.00") + "KB";

                        // dirname gained a single trailing slash above, so this returns for
                        // example "pImg/" plus the new name, with no leading slash.
                        return dirname + newFilename;
                    }
                    catch (Exception ex)
                    {
                        // A failed save stores the exception text in msg and falls through to the
                        // final return null.
                        msg = "提示：文件上传失败，失败原因：" + ex.Message;
                    }
                }
                else
                {
                    msg = "提示：文件已经存在，请重命名后上传";
                }
            }
            else
            {
                msg = "提示：文件类型不符";

            }
            return null;
        }
        /// <summary>
        /// 上传文档
        /// </summary>
        public static string UpLoadDocument(FileUpload fileUpload, string dirname, int maxSize, FileSizeType fileSizeType, out string msg)
        {
            //上传文件的最大大小
            int MaxSize = maxSize * (int)fileSizeType;
            if (fileUpload.HasFile == false)//是否选择文件
            {
                msg = "提示：请选择要上传的文件";
                return null;
            }
            //上传文件的后缀名
            string ext = Path.GetExtension(fileUpload.FileName).ToLower();

            // Only the lower-case extension is checked here, not the content type; the size,
            // naming and save steps are the same as in UpLoadImg.
            if (ext == ".doc" || ext == ".docx" || ext == ".pdf" || ext == ".ppt" || ext == ".pps")
            {
                //上传文件大小
                double fileSize = fileUpload.PostedFile.ContentLength;

                if (fileSize > MaxSize)
                {
                    msg = "提示：文件大小为" + (((fileSize / (int)fileSizeType) < 0.01) ? 0.01 : (fileSize / (int)fileSizeType)).ToString("#0.00") + fileSizeType.ToString() + "，不允许超过" + maxSize + fileSizeType.ToString();
                    return null;
                }
                string filename = fileUpload.PostedFile.FileName;
                //文件信息
                FileInfo fileinfo = new FileInfo(filename);
                //取后缀
                string suffix = Path.GetExtension(fileUpload.FileName).ToLower();

                Random ran = new Random();
                //判断文件保存路径是否存在
                string dir = HttpContext.Current.Server.MapPath("~/" + dirname);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                //要保存路径
                dirname += (dirname.LastIndexOf("/") == dirname.Length - 1 ? "" : "/");
                //目录名+随机数
                string newFilename = DateTime.Now.ToString("yyMMddHHmmssffff") + ran.Next(10000, 99999).ToString() + suffix;

                //文件改名
                string path = (dir + "/" + newFilename);
                if (File.Exists(path) == false)
                {
                    try
                    {
                        fileUpload.SaveAs(path);
                        msg = "提示：文件“" + newFilename + "”成功上传，文件类型为：" + fileUpload.PostedFile.ContentType + "，文件大小为：" + ((fileSize / (int)FileSizeType.KB) < 0.01 ? 0.01 : (fileSize / (int)FileSizeType.KB)).ToString("#0.00") + "KB";

                        return dirname  + newFilename;

                    }
                    catch (Exception ex)
                    {
                        msg = "提示：文件上传失败，失败原因：" + ex.Message;
                    }
                }
                else
                {
                    msg = "提示：文件已经存在，请重命名后上传";


                }
            }
            else
            {
                msg = "提示：文件类型不符";

            }
            return null;
        }
        /// <summary>
        ///  上传视频
        /// </summary>
        public static string UpLoadVideo(FileUpload fileUpload, string dirname, int maxSize, FileSizeType fileSizeType, out string msg)
        {
            //上传文件的最大大小
            int MaxSize = maxSize * (int)fileSizeType;
            if (fileUpload.HasFile == false)//是否选择文件
            {
                msg = "提示：请选择要上传的文件";
                return null;
            }
            //上传文件的后缀名
            string ext = Path.GetExtension(fileUpload.FileName).ToLower();
            // Same steps as UpLoadDocument with a video extension list. MaxSize is an int, so
            // maxSize times the unit value must stay within int range.
            if (ext == ".avi" || ext == ".flv" || ext == ".wmv" || ext == ".rmvb" || ext == ".mpg")
            {
                //上传文件大小
                double fileSize = fileUpload.PostedFile.ContentLength;

                if (fileSize > MaxSize)
                {
                    msg = "提示：文件大小为" + (((fileSize / (int)fileSizeType) < 0.01) ? 0.01 : (fileSize / (int)fileSizeType)).ToString("#0.00") + fileSizeType.ToString() + "，不允许超过" + maxSize + fileSizeType.ToString();
                    return null;
                }
                string filename = fileUpload.PostedFile.FileName;
                //文件信息
                FileInfo fileinfo = new FileInfo(filename);
                //取后缀
                string suffix = Path.GetExtension(fileUpload.FileName).ToLower();
                Random ran = new Random();

                //判断文件保存路径是否存在
                string dir = HttpContext.Current.Server.MapPath("~/" + dirname);
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                //用于界面显示目录
                dirname += (dirname.LastIndexOf("/") == dirname.Length - 1 ? "" : "/");

                //新文件名
                string newFilename = DateTime.Now.ToString("yyMMddHHmmssffff") + ran.Next(10000, 99999).ToString() + suffix;

                //保存文件的完整路径(加文件名)
                string path = (dir + "/" + newFilename);
                if (File.Exists(path) == false)
                {
                    try
                    {
                        fileUpload.SaveAs(path);
                        msg = "提示：文件“" + newFilename + "”成功上传，文件类型为：" + fileUpload.PostedFile.ContentType + "，文件大小为：" + ((fileSize / (int)FileSizeType.KB) < 0.01 ? 0.01 : (fileSize / (int)FileSizeType.KB)).ToString("#0.00") + "KB";

                        return dirname + newFilename;

                    }
                    catch (Exception ex)
                    {
                        msg = "提示：文件上传失败，失败原因：" + ex.Message;
                    }
                }
                else
                {
                    msg = "提示：文件已经存在，请重命名后上传";

                }
            }
            else
            {
                msg = "提示：文件类型不符";
            }
            return null;
        }
        /// <summary>
        /// Maps filePath to a disk path. If the file exists, this replaces the response with the
        /// file as an attachment; otherwise only msg is set and the response is left alone.
        /// </summary>
        public static void DownloadFile(string filePath, out string msg)
        {
            msg = string.Empty;
            string filename = HttpContext.Current.Server.MapPath(filePath);
            FileInfo DownloadFile = new FileInfo(filename);

            //判断文件是否存在
            if (DownloadFile.Exists == false)
            {
                msg = "对不起，文件不存在！";
            }
            else
            {
                // Clearing first drops any page output already buffered, so the body holds only
                // the file. Response.End at the end stops the request by throwing
                // ThreadAbortException, so code after a successful call does not run.
                HttpContext.Current.Response.Clear();

                // 添加头文件方法。将DownloadFile对象追加到头文件的末尾。  
                HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment;filename=" + HttpContext.Current.Server.UrlEncode(DownloadFile.Name));

                // 添加头文件方法。将DownloadFile对象的Length的值追加到头文件的末尾。  
                HttpContext.Current.Response.AddHeader("Content-Length", DownloadFile.Length.ToString());

                //设置输出流的HTTP类型 
                HttpContext.Current.Response.ContentType = "application/octet-stream";

                //关闭输出筛选器
                HttpContext.Current.Response.Filter.Close();

                //创建文件，直接响应给浏览器下载。  
                HttpContext.Current.Response.WriteFile(DownloadFile.FullName);

                // 输出缓冲的所有响应输出并结束响应。  
                HttpContext.Current.Response.End();
            }
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>操作成功返回 true </returns>
        public static bool DeleteFile(string path)
        {
            //获取路径下的文件信息
            string filePath = HttpContext.Current.Server.MapPath(path);
            // Returns false instead of throwing when no file exists at the mapped path. A path
            // relative to the calling page, such as "../pImg/a.jpg", maps from that page's folder.
            bool isSuccess = false;
            FileInfo filename = new FileInfo(filePath);
            if (filename.Exists)
            {
                //删除该文件
                filename.Delete();
                isSuccess = true;
            }
            return isSuccess;
        }
        /// <summary>
        /// 将图片转为缩略图
        /// </summary>
        /// <param name="imgPath">要转为缩略图的图片路径</param>
        /// <param name="dirname">保存路径</param>
        /// <param name="width">生成缩略图的宽度</param>
        /// <param name="height">生成缩略图的高度</param>
        /// <param name="thubMode">生成缩略图的方式</param>
        /// <returns>缩略图路径 返回空为转换没有成功</returns>
        public static string MakeThumb(string imgPath, string dirname, int width, int height, ThubMode thubMode)
        {
            //保存文件的文件的名
            string Filename = imgPath.Substring(imgPath.LastIndexOf("/") + 1);

            //判断缩略图保存路径，如果不存在的话就创建文件夹

            string dir = HttpContext.Current.Server.MapPath("~/" + dirname);
            // The thumbnail reuses the source file name inside dirname, so a second thumbnail of
            // the same file replaces the first; for example, "/pImg/a.jpg" with "sImg" gives
            // sImg/a.jpg.
            if (Directory.Exists(dir) == false)
                Directory.CreateDirectory(dir);

            //缩略图保存路径
            string thumbSavePath = dir + "/" + Filename;

            //用于页面显示目录
            dirname += (dirname.LastIndexOf("/") == dirname.Length - 1 ? "" : "/");

            // The source stays open until the finally block disposes it.
            System.Drawing.Image image = System.Drawing.Image.FromFile(HttpContext.Current.Server.MapPath(imgPath));

            int ImgWidth = width; //缩略图宽度
            int ImgHeight = height; //缩略图高度

            int fromx = 0;//开始截取x
            int fromy = 0;//开始截取y
            int cutwidth = image.Width;//截取的宽度
            int cutheight = image.Height;//截取的长度
            // The mode sets the output size and the source area. WH stretches the whole image to
            // width by height. W derives the height from the aspect ratio, so 400x300 at width 185
            // gives 300*185/400 = 138 after integer division. H derives the width in the same way.
            // Cut keeps width by height and crops the centre of the source to that ratio.
            switch (thubMode)
            {
                case ThubMode.WH:
                    break;
                case ThubMode.W:
                    ImgHeight = image.Height * width / image.Width;
                    break;
                case ThubMode.H:
                    ImgWidth = image.Width * height / image.Height;
                    break;
                case ThubMode.Cut:
                    // A 400x200 source for a 185x185 thumbnail has ratio 2 > 1, so cutwidth =
                    // 200*185/185 = 200 and fromx = (400-200)/2 = 100, which takes the middle
                    // square.
                    if ((double)image.Width / image.Height > (double)ImgWidth / ImgHeight)
                    {
                        //原图比缩略图宽，裁剪宽度
                        cutheight = image.Height;
                        cutwidth = image.Height * ImgWidth / ImgHeight;
                        fromy = 0;
                        fromx = (image.Width - cutwidth) / 2;

                    }
                    else
                    {
                        //原图比缩略图窄，裁剪高度
                        cutwidth = image.Width;
                        // In Cut mode ImgHeight equals height, so a 200x400 source gives cutheight
                        // = 200*185/185 = 200 and fromy = (400-200)/2 = 100.
                        cutheight = image.Width * height / ImgWidth;
                        fromx = 0;
                        fromy = (image.Height - cutheight) / 2;

                    }
                    break;
            }


            //创建缩略图
            System.Drawing.Image image_Thumb = new Bitmap(ImgWidth, ImgHeight);
            Graphics gs = Graphics.FromImage(image_Thumb);
            //高质量
            gs.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            gs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            gs.Clear(Color.Transparent);
            // The destination always covers the whole bitmap, so the transparent clear shows only
            // where scaling leaves partly covered edge pixels.
            gs.DrawImage(image, new Rectangle(0, 0, ImgWidth, ImgHeight), new Rectangle(fromx, fromy, cutwidth, cutheight), GraphicsUnit.Pixel);
            //缩略图保存
            try
            {
                // The save format comes from the text after the last dot, e.g. ".JPG" maps to
                // Jpeg. If the file exists after saving, the method returns dirname/name;
                // otherwise it returns an empty string.
                image_Thumb.Save(thumbSavePath, GetImgFormat(Filename.Substring(Filename.LastIndexOf("."))));
                FileInfo fileinfo = new FileInfo(thumbSavePath);
                if (fileinfo.Exists)
                    return dirname + Filename;
                else
                    return "";

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, and releases the lock that Image.FromFile holds
                // on the source file until disposal.
                image.Dispose();
                image_Thumb.Dispose();
                gs.Dispose();
            }
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <returns></returns>
        public static string MakeThumbUpload(FileUpload fileUpload, string dirFileName, int MaxSize, FileSizeType fileSizeType, string dirThubName, int width, int height, ThubMode thubMode)
        {
            string msg = "";
            string imgPath = FileHelper.UpLoadImg(fileUpload, dirFileName, MaxSize, fileSizeType, out msg);
            // On success this returns the thumbnail's path, not the uploaded image's path; it
            // returns null when UpLoadImg rejected the file.
            return imgPath == null ? null : FileHelper.MakeThumb(imgPath, dirThubName, width, height, thubMode);
        }
        #region 私有函数

        /// <summary>
        /// 判断扩展名是否为允许上传的图片扩展名
        /// </summary>
        /// <param name="suffix">图片扩展名</param>
        /// <returns>是图片扩展名返回 true</returns>
        private static bool IsImageSuffix(string suffix)
        {
            // A null extension is treated as empty and rejected; the match ignores case.
            switch ((suffix ?? string.Empty).ToLower())
            {
                case ".bmp":
                case ".gif":
                case ".jpg":
                case ".jpeg":
                case ".png":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 将图片的扩展名转为Image的格式
        /// </summary>
        /// <param name="suffix">图片扩展名</param>
        /// <returns>Image不支持的图片格式时返回Image.MemoryBmp</returns>
        private static System.Drawing.Imaging.ImageFormat GetImgFormat(string suffix)
        {
            switch (suffix.ToLower())
            {
                case ".bmp":
                    return System.Drawing.Imaging.ImageFormat.Bmp;
                case ".emf":
                    return System.Drawing.Imaging.ImageFormat.Emf;
                case ".exif":
                    return System.Drawing.Imaging.ImageFormat.Exif;
                case ".gif":
                    return System.Drawing.Imaging.ImageFormat.Gif;
                case ".icon":
                    return System.Drawing.Imaging.ImageFormat.Icon;
                case ".jpeg":
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                case ".jpg":
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                case ".png":
                    return System.Drawing.Imaging.ImageFormat.Png;
                case ".tiff":
                    return System.Drawing.Imaging.ImageFormat.Tiff;
                case ".wmf":
                    return System.Drawing.Imaging.ImageFormat.Wmf;
                default:
                    return System.Drawing.Imaging.ImageFormat.MemoryBmp;
            }
        }

        #endregion
        /// <summary>
        /// Fills num slots with distinct values in [minValue, maxValue), and i-- makes a slot draw
        /// again after a repeat. Empty slots already hold 0, so IndexOf always finds 0 and 0 is
        /// never chosen. num must not exceed the count of nonzero values in the range.
        /// </summary>
        public static int[] getNum(int num, int minValue, int maxValue)
        {
            // Seeded from the clock ticks cast to int, so two calls within the same tick produce
            // the same sequence.
            Random ra = new Random((int)DateTime.Now.Ticks);
            int[] ns = new int[num];
            int tmp = 0;
            for (int i = 0; i < num; i++)
            {
                tmp = getRandomNum(tmp, minValue, maxValue, ra); //调用getRandomNum() 方法获得不重复的随机整数
                if (Array.IndexOf(ns, tmp) < 0)
                {
                    ns[i] = tmp;
                }
                else
                {
                    i--;
                }
            }
            return ns;
        }

        /// <summary>
        /// 产生不重复的随机数
        /// </summary>
        /// <param name="tmp">用来记录上一次产生的数值</param>
        /// <param name="minValue">随机数的最小值</param>
        /// <param name="maxValue">随机数的最大值</param>
        /// <param name="ra">随机种子</param>
        /// <returns></returns>
        public static int getRandomNum(int tmp, int minValue, int maxValue, Random ra)
        {
            tmp = ra.Next(minValue, maxValue);
            return tmp;
        }

        /// <summary>
        /// Draws seven distinct numbers from 1 to 9999998 and returns one of the first six as a
        /// string, since Next(0, 6) never yields 6.
        /// </summary>
        public static string proNum()
        {
            int[] num = getNum(7, 0, 9999999);
            Random ra = new Random();
            int index = ra.Next(0, 6);
            return num[index].ToString();
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <returns></returns>
        public static bool sendEmail(string Mail_ad,string title,string msg,string username,string password,string smtp)
        {
            //内容
             MailMessage myemail = new MailMessage();


            // The login name also serves as the sender address and display name, so username must
            // parse as a mail address or MailAddress throws before the try.
            myemail.From = new MailAddress(username, username); //发件人地址
            myemail.Subject = title;//邮件主题
            string emailbody = msg;//邮件文本内容

            myemail.IsBodyHtml = true;//文本类型为html

            // The HTML body is encoded as GBK.
            myemail.BodyEncoding = System.Text.Encoding.GetEncoding("gbk"); //邮件编码为gbk
            myemail.Priority = MailPriority.High;//发送优先级为最高


            // The client sends to the given SMTP host on its default port, authenticating with the
            // same username and password.
            SmtpClient sc = new SmtpClient(smtp);

            sc.Credentials = new System.Net.NetworkCredential(username, password);//发件人验证

            // A bad recipient address or a failed send is reported only as false, and the message
            // is disposed in either case.
            try
            {
                myemail.Body = "";
                myemail.Body = emailbody;
                myemail.To.Clear();

                myemail.To.Add(Mail_ad);

                sc.Send(myemail);//发送            

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                myemail.Dispose();
            }
        }

    }
}
