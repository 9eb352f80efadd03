using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Reads the data that ships with the program: the event templates, the standard seeding
    /// rules and the qualification rules, each an XML file beside this class, embedded through
    /// ModelData.resx.
    /// </summary>
    internal static class ModelData
    {
        private static ResourceManager s_resources;

        /// <summary>
        /// The text of the named data file; a file missing from the program raises the given
        /// error.
        /// </summary>
        public static string Read(string name, FTErrorCode errorCode)
        {
            try
            {
                string text = Resources.GetString(name);
                if (text != null)
                    return text;
            }
            catch (MissingManifestResourceException ex)
            {
                throw new FTException(errorCode, ex);
            }
            throw new FTException(errorCode);
        }

        private static ResourceManager Resources
        {
            get
            {
                if (s_resources == null)
                {
                    // The manifest name follows the folder (ValneTix.UI.Model.Core.ModelData).
                    Assembly asm = typeof(ModelData).Assembly;
                    string resName = asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(".ModelData.resources", StringComparison.Ordinal));
                    if (resName == null)
                        throw new MissingManifestResourceException("ModelData");
                    s_resources = new ResourceManager(resName.Substring(0, resName.Length - ".resources".Length), asm);
                }
                return s_resources;
            }
        }
    }
}
