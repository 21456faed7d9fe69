using System;

namespace PhotoResizer
{
    public class C_Localization
    {
        /// <summary>
        /// The string of that name from the program's resources, in the current UI language.
        /// </summary>
        public static string GetResouceString(string name)
        {
            return Properties.Resources.ResourceManager.GetString(name, Properties.Resources.Culture);
        }
    }
}
