using System;
using System.Xml.Xsl;

namespace ValneTix.Common
{
    /// <summary>
    /// Turns an XML file into another file (HTML...) through one of the XSLT style sheets shipped
    /// with the program.
    /// </summary>
    public static class XslTransformer
    {
        /// <summary>
        /// Writes outPath from xmlPath through the shipped style sheet xsltName; FTException
        /// TransformError when the sheet is missing or the transform fails.
        /// </summary>
        public static void Transform(string xmlPath, string outPath, string xsltName)
        {
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(PathManager.LocateDataFile(xsltName));
                xslt.Transform(xmlPath, outPath);
            }
            catch (Exception ex)
            {
                throw new FTException(FTErrorCode.TransformError, ex);
            }
        }
    }
}
