/*
 * Draws the report logo chosen by the static LogoType: none, the built-in FT or FIE image, or a
 * bitmap loaded from LogoFilename, each stretched to 125 × 75 times the scale. DrawLogo returns
 * whether anything was drawn.
 */
using System;
using System.Drawing;
using ValneTix.Common;
using ValneTix.UI.Properties;
using log4net;
using Graphics = System.Drawing.Graphics;

namespace ValneTix.UI.Printing
{
	/// <summary>
	/// Get the logo to print for reports
	/// </summary>
	internal class PrintLogo
	{
		public const int kLogoNone = 0;
		public const int kLogoFT = 1;
		public const int kLogoCustom = 2;
		public const int kLogoFIE = 3;

		[FTPreference("GeneralPrinting")]
		public static int LogoType = kLogoFT;
		
		[FTPreference("GeneralPrinting")]
		public static string LogoFilename = "";
		
		public const float kLogoWidth = 125;
		public const float kLogoHeight = 75;
		
		private static readonly ILog m_log =
			LogManager.GetLogger(typeof(PrintLogo));

		private PrintLogo() {}

		public static bool DrawLogo(Graphics gfx, float xPos, float yPos,
			float scale)
		{
			Image logo = null;
			bool bDispose = false;

			switch (LogoType)
			{
				case kLogoNone:
					return false;

				case kLogoFT:
					logo = Properties.Graphics.FTLogoBW;
					break;

				case kLogoCustom:
					try
					{
						// The custom file is loaded on each call and disposed after drawing; a
						// load failure is logged and reported as false.
						logo = new Bitmap(LogoFilename);
						bDispose = true;
					}
					catch (Exception e)
					{
						m_log.ErrorFormat("Error loading logo file '{0}':\n{1}",
							LogoFilename, e.Message);
						return false;
					}
					break;
				
				case kLogoFIE:
					logo = Properties.Graphics.FIE;
					break;
			}

			// A LogoType outside the four constants also leaves logo null and returns false.
			if (logo == null)
			{
				return false;
			}

			gfx.DrawImage(logo, xPos, yPos, scale*kLogoWidth, scale*kLogoHeight);
			if (bDispose)
			{
				logo.Dispose();
			}
			return true;
		}

		/// <summary>
		/// Draws regardless of LogoType, at the same scaled size.
		/// </summary>
		public static void DrawUsfaLogo(Graphics gfx, float xPos, float yPos,
			float scale)
		{
			gfx.DrawImage(Properties.Graphics.USFA, xPos, yPos, scale*kLogoWidth,
				scale*kLogoHeight);
		}

		/// <summary>
		/// Changes only LogoType; LogoFilename is left as it was.
		/// </summary>
		public static void ApplyFIESettings()
		{
			LogoType = kLogoFIE;
		}
	}
}
