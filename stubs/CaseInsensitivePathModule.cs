// 代替 IIS 不分大小写的文件名（Linux 区分大小写）：请求的路径没有对应文件时，
// 找出只差大小写的那个文件或文件夹（文件夹取其中的 Default.aspx），改写到它。
// Stands in for IIS's case-insensitive file names.
using System;
using System.IO;
using System.Collections.Generic;
using System.Web;

namespace Stubs
{
    public class CaseInsensitivePathModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += OnBeginRequest;
        }

        public void Dispose()
        {
        }

        private void OnBeginRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            HttpRequest request = context.Request;

            string appRelative = VirtualPathUtility.ToAppRelative(request.FilePath);
            string root = request.PhysicalApplicationPath;
            string[] segments = appRelative.Substring(2).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            if (File.Exists(Path.Combine(root, string.Join("/", segments))))
            {
                return;
            }

            string physical = root;
            List<string> found = new List<string>();
            foreach (string segment in segments)
            {
                string name = FindEntry(physical, segment);
                if (name == null)
                {
                    return;
                }
                physical = Path.Combine(physical, name);
                found.Add(name);
            }

            if (Directory.Exists(physical))
            {
                // 像 IIS 一样，文件夹地址补上结尾的 "/"，页面里的相对链接才对
                if (!request.FilePath.EndsWith("/"))
                {
                    context.Response.Redirect(request.FilePath + "/" + request.Url.Query);
                    return;
                }
                // Only Default.aspx is tried as the folder's page, unlike IIS, whose default
                // document list also holds names such as index.html.
                string page = FindEntry(physical, "Default.aspx");
                if (page == null)
                {
                    return;
                }
                physical = Path.Combine(physical, page);
                found.Add(page);
            }

            if (!File.Exists(physical))
            {
                return;
            }

            string rawUrl = request.RawUrl;
            int question = rawUrl.IndexOf('?');
            string query = question < 0 ? "" : rawUrl.Substring(question + 1);
            context.RewritePath(VirtualPathUtility.ToAbsolute("~/" + string.Join("/", found)), request.PathInfo, query);
        }

        // 目录里名为 name 的项：同名优先，否则不分大小写
        private static string FindEntry(string directory, string name)
        {
            if (name == "." || name == "..")
            {
                return null;
            }
            if (File.Exists(Path.Combine(directory, name)) || Directory.Exists(Path.Combine(directory, name)))
            {
                return name;
            }
            foreach (string entry in Directory.GetFileSystemEntries(directory))
            {
                string entryName = Path.GetFileName(entry);
                if (string.Equals(entryName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return entryName;
                }
            }
            return null;
        }
    }
}
