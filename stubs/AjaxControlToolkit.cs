// 代替 AjaxControlToolkit（AjaxControlToolkit.dll，无包源可取）：ToolkitScriptManager、CalendarExtender
// 什么也不输出；CascadingDropDown 没有客户端脚本，在服务器端调用 Web 服务填充下拉列表，
// 并让上一级列表改变时回发。
// Stands in for the AJAX Control Toolkit: the cascading lists are filled on the server.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Compilation;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : Control
    {
        /// <summary>
        /// Renders nothing in this stub, unlike the toolkit's script manager, which writes the
        /// script references the extenders need.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    public class CalendarExtender : Control
    {
        public string TargetControlID { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// Renders nothing, so there is no pop-up calendar and Format has no effect here, unlike
        /// the toolkit, where the extender attaches a client calendar to TargetControlID.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    [Serializable]
    public class CascadingDropDownNameValue
    {
        public string name;
        public string value;

        public CascadingDropDownNameValue()
        {
        }

        public CascadingDropDownNameValue(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }

    public class CascadingDropDown : Control
    {
        private string selectedValue;
        private bool filled;

        public string TargetControlID { get; set; }
        public string ParentControlID { get; set; }
        public string Category { get; set; }
        public string PromptText { get; set; }
        public string ServicePath { get; set; }
        public string ServiceMethod { get; set; }

        // 页面在本次请求中设置的值，填充列表时选中，用后清除
        public string SelectedValue
        {
            get { return selectedValue; }
            set { selectedValue = value; }
        }

        // "Province:3;City:7;" → Province=3, City=7
        public static StringDictionary ParseKnownCategoryValuesString(string knownCategoryValuesString)
        {
            StringDictionary values = new StringDictionary();
            if (knownCategoryValuesString == null)
            {
                return values;
            }
            foreach (string pair in knownCategoryValuesString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = pair.IndexOf(':');
                if (colon > 0)
                {
                    values[pair.Substring(0, colon)] = pair.Substring(colon + 1);
                }
            }
            return values;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(ParentControlID))
            {
                // Parent lists post back on change here, while the toolkit refills child lists in
                // the browser through calls to the web service.
                FindList(ParentControlID).AutoPostBack = true;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Fill();
        }

        protected override void Render(HtmlTextWriter writer)
        {
        }

        private void Fill()
        {
            if (filled)
            {
                return;
            }
            filled = true;

            DropDownList list = FindList(TargetControlID);
            string valueToSelect = selectedValue ?? list.SelectedValue;
            selectedValue = null;

            // 由近及远走上级列表，拼出 "Province:3;City:7;"
            string known = "";
            bool parentsChosen = true;
            string parentID = ParentControlID;
            while (!string.IsNullOrEmpty(parentID))
            {
                CascadingDropDown parent = FindExtender(NamingContainer, parentID);
                if (parent == null)
                {
                    break;
                }
                parent.Fill();
                string parentValue = FindList(parentID).SelectedValue;
                if (string.IsNullOrEmpty(parentValue))
                {
                    parentsChosen = false;
                    break;
                }
                known = parent.Category + ":" + parentValue + ";" + known;
                parentID = parent.ParentControlID;
            }

            list.Items.Clear();
            list.Items.Add(new ListItem(PromptText ?? "", ""));
            if (!parentsChosen)
            {
                return;
            }
            foreach (CascadingDropDownNameValue item in CallService(known))
            {
                list.Items.Add(new ListItem(item.name, item.value));
            }
            if (!string.IsNullOrEmpty(valueToSelect) && list.Items.FindByValue(valueToSelect) != null)
            {
                list.ClearSelection();
                list.Items.FindByValue(valueToSelect).Selected = true;
            }
        }

        private CascadingDropDownNameValue[] CallService(string knownCategoryValues)
        {
            string virtualPath = ResolveUrl(ServicePath);
            // Reads the .asmx file for its WebService Class name and invokes ServiceMethod
            // in-process with knownCategoryValues and Category, rather than calling the service
            // over HTTP as the toolkit does.
            string text = File.ReadAllText(HttpContext.Current.Server.MapPath(virtualPath));
            string className = Regex.Match(text, "<%@\\s*WebService\\b[^>]*?\\bClass\\s*=\\s*\"([^\"]+)\"", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            Type type = BuildManager.GetType(className, true);
            MethodInfo method = type.GetMethod(ServiceMethod);
            object service = Activator.CreateInstance(type);
            return (CascadingDropDownNameValue[])method.Invoke(service, new object[] { knownCategoryValues, Category });
        }

        private DropDownList FindList(string id)
        {
            return (DropDownList)NamingContainer.FindControl(id);
        }

        private CascadingDropDown FindExtender(Control root, string targetID)
        {
            foreach (Control c in root.Controls)
            {
                CascadingDropDown extender = c as CascadingDropDown;
                if (extender != null && extender.NamingContainer == NamingContainer && extender.TargetControlID == targetID)
                {
                    return extender;
                }
                extender = FindExtender(c, targetID);
                if (extender != null)
                {
                    return extender;
                }
            }
            return null;
        }
    }
}
