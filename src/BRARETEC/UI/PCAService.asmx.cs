/*
 * Supplies the linked province, city and county lists for the toolkit's cascading drop-down
 * control. Each method reads a list held in Application state under "province", "city" or
 * "county". The two lower levels filter that list by the parent selection parsed from
 * knownCategoryValues. Every method returns name and id pairs, with the id as a string.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using AjaxControlToolkit;
using Bag.Modle;


namespace BRARETEC.UI
{
    [WebService(Namespace = "http://pca.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class PCAService : System.Web.Services.WebService
    {
        [WebMethod]
        public CascadingDropDownNameValue[] GetProvinceContents(string knownCategoryValues, string category)
        {

            List<CascadingDropDownNameValue> targets = new List<CascadingDropDownNameValue>();

            // Unlike the two methods below, this method has no try block, so a missing "province"
            // entry leaves list null and the loop throws.
            List<Province> list = (List<Province>)Application["province"];
            foreach (Province p in list)
            {
                targets.Add(new CascadingDropDownNameValue(p.ProName, p.ID.ToString()));
            }

            return targets.ToArray();
        }

        [WebMethod]
        public CascadingDropDownNameValue[] GetCityContents(string knownCategoryValues, string category)
        {
            // knownCategoryValues carries earlier selections as category:value pairs; the province
            // choice is read under the key "Province".
            StringDictionary provinceList = CascadingDropDown.ParseKnownCategoryValuesString(knownCategoryValues);
            List<CascadingDropDownNameValue> targets = new List<CascadingDropDownNameValue>();

            try
            {
                List<City> list = (List<City>)Application["city"];
                // With "Province:3;", only cities whose PID is 3 remain. A missing key gives null,
                // which Convert.ToInt32 turns into 0. A missing list throws, and the catch returns
                // whatever was gathered.
                list = list.Where(c => c.PID == Convert.ToInt32(provinceList["Province"])).ToList();
                foreach (City p in list)
                {
                    targets.Add(new CascadingDropDownNameValue(p.CityName, p.ID.ToString()));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return targets.ToArray();
        }

        [WebMethod]
        public CascadingDropDownNameValue[] GetViliageContents(string knownCategoryValues, string category)
        {
            StringDictionary cityList = CascadingDropDown.ParseKnownCategoryValuesString(knownCategoryValues);
            List<CascadingDropDownNameValue> targets = new List<CascadingDropDownNameValue>();

            try
            {
                List<County> list = (List<County>)Application["county"];
                // The same filtering by the city choice under "City", matched against each
                // county's CID.
                list = list.Where(c => c.CID == Convert.ToInt32(cityList["City"])).ToList();
                foreach (County p in list)
                {
                    targets.Add(new CascadingDropDownNameValue(p.CountyName, p.ID.ToString()));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return targets.ToArray();
        }
    }
}
