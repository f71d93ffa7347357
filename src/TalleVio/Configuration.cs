/*
 * Stores add-on settings as string values under HKCU\Software\TalleVio\IEAddon, creating the key
 * on first use; every property read or write opens the key again through getOption or setOption.
 */
using System;
using Microsoft.Win32;
using System.Reflection;

namespace TalleVio
{
    public class Configuration
    {

        public static string Version {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public static string SavedVersion
        {
            // Returns null when no version has been stored yet.
            get { return getOption("extensions.tallevio.version", null); }
            set { setOption("extensions.tallevio.version", value); }
        }

        public static Boolean ShowOnPageCouponBoxHighlight
        {
            // A missing value reads as "True"; a stored string other than True or False (in any
            // case) makes Boolean.Parse throw, while bool.ToString in the setter always writes one
            // of those two.
            get { return Boolean.Parse(getOption("extensions.tallevio.show.on.page.coupon.box.highlight", "True")); }
            set { setOption("extensions.tallevio.show.on.page.coupon.box.highlight", value.ToString()); }
        }

        private static string getOption(string name, string defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\TalleVio\\IEAddon"))
            {
                // The cast expects the value to be stored as a string, which is how setOption
                // writes it.
                string str = (string)key.GetValue(name, defaultValue);
                key.Close();
                return str;
            }
        }

        private static void setOption(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\TalleVio\\IEAddon"))
            {
                key.SetValue(name, value);
                key.Close();
            }
        }
    }
}
