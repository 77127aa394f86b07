/*
 * Keeps a current FSObjectDTO and its parent in public static fields that any code in the assembly
 * can read or replace.
 */
using com.zenrivex.common.entity.fsobject.dto;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
	internal class ShareMain
	{
	
	    public static FSObjectDTO CurrentFS = null;
        public static FSObjectDTO CurrentFSParent = null;

		public ShareMain()
		{
		}
	}
}
