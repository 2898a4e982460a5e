/*
 * Walks a TabControl's items and, for each TabItem, tests whether its Tag as text, with null read
 * as empty, is empty; the control is left unchanged.
 */
using System.Windows.Controls;

namespace TelriTix.Helpers
{
    public class MenuTabHelper
    {
        public static void VerifyTabControl(TabControl tab)
        {
            foreach (var r in tab.Items)
            {
                if (r is TabItem)
                {
                    TabItem tabItem = r as TabItem;
                    if (string.IsNullOrEmpty(tabItem.Tag + ""))
                        continue;                   
                }
            }
        }
    }
}
