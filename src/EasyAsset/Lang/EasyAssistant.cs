using System.Collections.Generic;

namespace EasyAsset.Lang
{
    /// <summary>
    /// UI texts by key. An unknown key gives the key itself.
    /// </summary>
    public static class EasyAssistant
    {
        static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "EasyAsset_Total", "جمع کل" },
            { "EasyAsset_Average", "میانگین" },
            { "EasyAsset_Cost", "بهای تمام شده" },
            { "EasyAsset_OldCost", "بهای قبلی" },
            { "EasyAsset_Next", "بعدی" },
            { "EasyAsset_Numer", "تعداد" },
            { "EasyAsset_Range", "بازه" },
            { "EasyAsset_Multi", "چندگانه" },
            { "EasyAsset_Custom", "سفارشی" },
            { "EasyAsset_SelectItem", "انتخاب کنید" },
            { "MsgBox_Information", "اطلاعات" }
        };

        public static string Get(string key)
        {
            string text;
            return Texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
