// 代替第三方分页控件 Wuqi.Webdiyer.AspNetPager（AspNetPager.dll，无包源可取）。
// Stands in for the AspNetPager paging control: page links that post back and raise PageChanged.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event EventHandler PageChanged;

        public int RecordCount
        {
            get
            {
                object o = ViewState["RecordCount"];
                return o == null ? 0 : (int)o;
            }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get
            {
                object o = ViewState["PageSize"];
                return o == null ? 10 : (int)o;
            }
            set { ViewState["PageSize"] = value; }
        }

        // 从 1 开始；在代码里赋值不引发 PageChanged，点击页码时才引发。
        public int CurrentPageIndex
        {
            get
            {
                object o = ViewState["CurrentPageIndex"];
                return o == null ? 1 : (int)o;
            }
            set
            {
                ViewState["CurrentPageIndex"] = value < 1 ? 1 : value;
            }
        }

        private int PageCount
        {
            get
            {
                int size = PageSize < 1 ? 1 : PageSize;
                return (RecordCount + size - 1) / size;
            }
        }

        protected virtual void OnPageChanged(EventArgs e)
        {
            if (PageChanged != null)
            {
                PageChanged(this, e);
            }
        }

        /// <summary>
        /// Raises only PageChanged; the real control also raises PageChanging first, which a
        /// handler can cancel.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            CurrentPageIndex = int.Parse(eventArgument);
            OnPageChanged(EventArgs.Empty);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // 让 __doPostBack 脚本在表单开头输出
            if (Page != null && PageCount > 1)
            {
                Page.ClientScript.GetPostBackEventReference(this, "");
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (PageCount > 1)
            {
                base.Render(writer);
            }
        }

        /// <summary>
        /// Writes a link for every page plus 上一页 and 下一页, unlike the real control, which can cap
        /// the numbered buttons and also offers first and last page links.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            int count = PageCount;
            int current = CurrentPageIndex;

            RenderItem(writer, "上一页", current - 1, current > 1);
            for (int i = 1; i <= count; i++)
            {
                RenderItem(writer, i.ToString(), i, i != current);
            }
            RenderItem(writer, "下一页", current + 1, current < count);
        }

        private void RenderItem(HtmlTextWriter writer, string text, int page, bool link)
        {
            if (link)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, page.ToString()));
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HttpUtility.HtmlEncode(text));
                writer.RenderEndTag();
            }
            else
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.Write(HttpUtility.HtmlEncode(text));
                writer.RenderEndTag();
            }
            writer.Write(" ");
        }
    }
}
