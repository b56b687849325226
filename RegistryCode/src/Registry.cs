/*
 * Stores and reads small settings as strings under HKEY_CURRENT_USER. Reg reads and writes one
 * string value under any subkey. The three settings classes each keep one colon-joined value in
 * their own subkey below a shared Software path, and return it both as the raw string and as its
 * split parts. When the value is absent, getCurrentSettings writes a default and returns it, so
 * the first read seeds the registry. CheckApplication tests for or creates a subkey under the same
 * shared path, and AddToStartup adds or removes an entry in the current user's Run key.
 */
using Microsoft.Win32;

namespace RegistryCode
{
    public static class Reg
    {
        /// <summary>
        /// Opens the subkey writable, creating it when missing, then stores Value as a string named
        /// Key, replacing any existing value of that name.
        /// </summary>
        public static void SetKey(string SubKey, string Key, string Value)
        {
            RegistryKey oreg = Registry.CurrentUser.OpenSubKey(SubKey, true);

            if (oreg == null)
            {
                // The key returned by CreateSubKey is closed at once, and the key is opened again
                // for writing.
                Registry.CurrentUser.CreateSubKey(SubKey).Close();
                oreg = Registry.CurrentUser.OpenSubKey(SubKey,true);
            }

            oreg.SetValue(Key, Value);
            oreg.Close();
        }

        /// <summary>
        /// Returns the string stored under Key, or an empty string when the subkey or the value is
        /// missing. The key is opened read-only and disposed by the using block, and the cast
        /// throws if the stored value is not a string.
        /// </summary>
        public static string GetKey(string SubKey, string Key)
        {
            using (RegistryKey oreg = Registry.CurrentUser.OpenSubKey(SubKey, false))
            if (oreg != null)
            if (oreg.GetValue(Key) != null)
                return (string)oreg.GetValue(Key);

            return "";
        }
    }

    /// <summary>
    /// Keeps "strength:red:green:blue" under ColourSet and "left:top:width:height" under
    /// ColourLocation in one subkey.
    /// </summary>
    public class ColourCoverCode
    {
        /// <summary>
        /// Gets the strength, red, green and blue attributes from the registry. 
        /// First attribute: CurrentSettings in 'STRING' format.
        /// Second Attribute: SplitSettings in 'ARRAY' format.
        /// </summary>
        public void getCurrentSettings(out string CurrentSettings, out string[] SplitSettings)
        {
            // Opened read-only first, and a missing subkey is created; CreateSubKey returns a
            // writable key.
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\ColourCover");

            if (oreg == null)
                oreg = Registry.CurrentUser.CreateSubKey("Software\\PrineVia\\ColourCover");

            if (oreg.GetValue("ColourSet") != null)
            {
                CurrentSettings = (string)oreg.GetValue("ColourSet");
                SplitSettings = CurrentSettings.Split(':');
            }
            else
            {
                // The default splits into strength 25, red 255, green 0 and blue 0. The key is
                // reopened writable because a key that already existed was opened read-only, and
                // SetValue on it would throw.
                CurrentSettings = "25:255:0:0";
                oreg.Close();
                oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\ColourCover", true);
                SplitSettings = new string[4] { "25", "255", "0", "0" };
                oreg.SetValue("ColourSet", CurrentSettings);
            }
            oreg.Close();

        }

        /// <summary>
        /// Saves the attributes into the registry.
        /// </summary>
        public void setCurrentSettings(int strength, int red, int green, int blue)
        {
            // Relies on the subkey already existing, as getCurrentSettings creates it. For
            // example, 30, 0, 128 and 255 become "30:0:128:255", which getCurrentSettings splits
            // back into four strings.
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\ColourCover", true);


            oreg.SetValue("ColourSet", strength + ":" + red + ":" + green + ":" + blue);
            oreg.Close();

        }

        public void setLocationColourCover(int left, int top, int width, int height)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\ColourCover", true);

            // Bounds use the same colon format, so left 10, top 20, width 300 and height 200 give
            // "10:20:300:200".
            oreg.SetValue("ColourLocation", left + ":" + top + ":" + width + ":" + height);
            oreg.Close();
        }

        public void getLocationColourCover(out string[] SplitSettings)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\ColourCover", true);

            // An empty array, not null, means no location was saved, so callers can test for a
            // Length of zero.
            if (oreg == null || oreg.GetValue("ColourLocation") == null)
            {
                SplitSettings = new string[0];
            }
            else
                SplitSettings = oreg.GetValue("ColourLocation").ToString().Split(':');
            oreg?.Close();

        }

    }

    public class ShutterCode
    {
        /// <summary>
        /// Gets the transparency, red, green, blue width and gap attributes from the registry. 
        /// First attribute: CurrentSettings in 'STRING' format.
        /// Second Attribute: SplitSettings in 'ARRAY' format.
        /// </summary>
        public void getCurrentSettings(out string CurrentSettings, out string[] SplitSettings)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\Shutter");

            if (oreg == null)
                oreg = Registry.CurrentUser.CreateSubKey("Software\\PrineVia\\Shutter");

            if (oreg.GetValue("ColourSet") != null)
            {
                CurrentSettings = (string)oreg.GetValue("ColourSet");
                SplitSettings = CurrentSettings.Split(':');
            }
            else
            {
                // The default is transparency 25, red 255, green 0, blue 0, width 20 and gap 20,
                // and the key is reopened writable for the same reason as in ColourCoverCode.
                CurrentSettings = "25:255:0:0:20:20";
                oreg.Close();
                oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\Shutter", true);
                SplitSettings = new string[6] { "25", "255", "0", "0", "20", "20" };
                oreg.SetValue("ColourSet", CurrentSettings);
            }
            oreg.Close();

        }

        /// <summary>
        /// Saves the attributes into the registry.
        /// </summary>
        public void setCurrentSettings(int transparency, int red, int green, int blue, int width, int gap)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\Shutter", true);


            // The order of the six fields fixes the index each one has in the array returned by
            // getCurrentSettings.
            oreg.SetValue("ColourSet", transparency + ":" + red + ":" + green + ":" + blue + ":" + width + ":" + gap);
            oreg.Close();
        }

    }

    public class Access
    {
        /// <summary>
        /// Three values are stored as "Filter:Cross:Shutter" under SetOn.
        /// </summary>
        public void getCurrentSettings(out string CurrentSettings, out string[] SplitSettings)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\Access");

            if (oreg == null)
                oreg = Registry.CurrentUser.CreateSubKey("Software\\PrineVia\\Access");

            if (oreg.GetValue("SetOn") != null)
            {
                CurrentSettings = (string)oreg.GetValue("SetOn");
                SplitSettings = CurrentSettings.Split(':');
            }
            else
            {
                // The default "0:0:0" sets all three values to zero.
                CurrentSettings = "0:0:0";
                oreg.Close();
                oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\Access", true);
                SplitSettings = new string[3] { "0", "0", "0"};
                oreg.SetValue("SetOn", CurrentSettings);
            }
            oreg.Close();

        }

        public void setCurrentSettings(int Filter, int Cross, int Shutter)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\Access", true);


            oreg.SetValue("SetOn", Filter + ":" + Cross + ":" + Shutter);
            oreg.Close();

        }
    }

    public static class CheckApplication
    {
        /// <summary>
        /// A subkey named after the application under the shared Software path counts as installed.
        /// It is opened read-only just to test that it exists.
        /// </summary>
        public static bool ApplicationInstalled(string ApplicationName)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\" + ApplicationName);

            if (oreg == null)
                return false;

            oreg.Close();
            return true;
        }

        /// <summary>
        /// Creates the subkey only if it is missing, so repeated calls change nothing, and
        /// ApplicationInstalled with the same name then returns true.
        /// </summary>
        public static void RegisterApplication(string ApplicationName)
        {
            var oreg = Registry.CurrentUser.OpenSubKey("Software\\PrineVia\\" + ApplicationName);
            if (oreg == null)
                oreg = Registry.CurrentUser.CreateSubKey("Software\\PrineVia\\" + ApplicationName);
            oreg.Close();
        }
    }

    public static class AddToStartup
    {
        public static void AddApplicationToStartup(string ApplicationName, string ApplicationPath)
        {
            // The Run key under HKEY_CURRENT_USER lists programs Windows starts when this user
            // signs in. An existing entry of the same name is kept and not replaced with the new
            // path.
            var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            if (key.GetValue(ApplicationName) == null)
            {
                key.SetValue(ApplicationName, ApplicationPath);
            }
            key.Close();
        }

        public static void RemoveApplicationFromStartup(string ApplicationName)
        {
            var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // Passing false makes removing an absent name do nothing instead of throwing.
            key.DeleteValue(ApplicationName, false);
            key.Close();
        }
    }
}
