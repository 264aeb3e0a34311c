/*
 * At application start, loads the full province, city and county lists once into Application state
 * for the address drop-downs. Later edits to those tables are not seen until the application
 * restarts.
 */
using System;
using System.Web;
using Bag.BLL;

namespace Bag.Web
{
    public class Global : HttpApplication
    {
        /// <summary>
        /// 省、市、县列表放入 Application，供地址下拉框使用
        /// </summary>
        protected void Application_Start(object sender, EventArgs e)
        {
            Application["province"] = new ProvinceManager().GetList();
            Application["city"] = new CityManager().GetList();
            Application["county"] = new CountyManager().GetList();
        }
    }
}
