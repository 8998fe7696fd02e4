/*
 * Base for converters that keeps an encoding name, an integer mode and a code page type. The
 * constructor normalises the name, and toString reports the class together with that name.
 * codepageType starts at 0, CODEPAGE_UNKNOWN, for subclasses to change.
 */
using System;

namespace com.sap.mw.jco.util
{	
	public abstract class BasicSAPConverter:java.lang.Object
	{
		public virtual System.String getCharacterEncoding()
		{
			return charEncoding;
		}
		//
		//  Members
		//
		
		protected internal System.String charEncoding = null;
		protected internal const int CODEPAGE_UNKNOWN = 0;
		protected internal const int CODEPAGE_ASCII = 1;
		protected internal const int CODEPAGE_EBCDIC = 2;
		protected internal const int CODEPAGE_UNICODE = 3;
		
		protected internal byte codepageType = 0; 
		protected internal int mode = 0;      
		
		
		
		
		//-----------------------------------------
		//
		// Constructors
		//
		//-----------------------------------------
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal BasicSAPConverter(System.String charEncoding)
		{
			this.charEncoding = charEncoding;
			//
			// a code page given as a plain 4-digit number is stored with the prefix SAP
			//
			if (charEncoding.Length == 4)
			{
				// parseInt only tests the four characters: 1100 becomes SAP1100, non-numeric Cp12
				// stays as given, and a sign counts, so -123 becomes SAP-123. Names of other
				// lengths are kept, and a null name throws at the Length check.
				try
				{
					java.lang.Integer.parseInt(charEncoding);
					this.charEncoding = "SAP" + charEncoding;
				}
				catch (java.lang.NumberFormatException)
				{
				}
			}
		}

		public virtual void  setMode(int mode)
		{
			this.mode = mode;
		}
		
		//-----------------------------------------
		//
		// toString
		//
		//-----------------------------------------
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.String toString()
		{
			// For a subclass built with 1100, this gives its class name followed by ": SAP1100".
			return getClass().getName() + ": " + getCharacterEncoding();
		}
	}
}
