using System.Globalization;
using time.track.logic.Resources.Localization;

namespace time.track.logic
{
    public static class Shared
    {
        public static string Rm_GetString(string name, string language)
        {
            return Resx.ResourceManager.GetString(name, new CultureInfo(language));
        }
    }
}
