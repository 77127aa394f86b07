/*
 * Deriving from AxHost gives access to its protected static GetIPictureDispFromPicture, and the
 * private constructor keeps the class from being instantiated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace com.zenrivex.epackage.outlookplugin.ui
{   
	// Converts a System.Drawing.Image into an OLE IPictureDisp object.
	public sealed class convertimage : System.Windows.Forms.AxHost
	{
		private convertimage() : base(null)
		{
		}

		public static stdole.IPictureDisp Convert(Image image)
		{
			return (stdole.IPictureDisp)AxHost.GetIPictureDispFromPicture(image);
		}
	}
}
