/*
 * Type converters for string-valued properties: a shared base derived from StringConverter reports
 * that a list of standard values exists and that only those values are allowed. Three subclasses
 * inherit both flags and each supplies its own GetStandardValues override.
 */
namespace BRARERIX.Imaging
{

using BRARERIX.Imaging;

/// <summary>
/// Parent of the three converters below, so the supported and exclusive flags are set once here
/// rather than in each subclass.
/// </summary>
public class ICBaseMethodConverter : System.ComponentModel.StringConverter
{
	/// <summary>
	/// The return value is marshalled as a one-byte unsigned value when crossing into unmanaged
	/// code.
	/// </summary>
	[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
	{
		bool e = default(bool);
	
		// Returning true tells designers such as PropertyGrid to offer the values from
		// GetStandardValues as a drop-down list.
		e = true;
		return e;
	}
	/// <summary>
	/// Same one-byte return marshalling as the method above.
	/// </summary>
	[return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
	{
		bool e = default(bool);
	
		// Returning true marks the standard values as the only accepted entries, so free-typed
		// text outside the list is not meant to be allowed.
		e = true;
		return e;
	}
}

/// <summary>
/// Only GetStandardValues differs here; both flags come from the base class.
/// </summary>
public class VideoFormatConverter : ICBaseMethodConverter
{
	public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
	{
		System.ComponentModel.TypeConverter.StandardValuesCollection e = default(System.ComponentModel.TypeConverter.StandardValuesCollection);
		
		return e;
	}
}

public class VideoNormConverter : ICBaseMethodConverter
{
	public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
	{
		System.ComponentModel.TypeConverter.StandardValuesCollection e = default(System.ComponentModel.TypeConverter.StandardValuesCollection);
		
		return e;
	}
}

public class InputChannelConverter : ICBaseMethodConverter
{
	public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
	{
		System.ComponentModel.TypeConverter.StandardValuesCollection e = default(System.ComponentModel.TypeConverter.StandardValuesCollection);
		
		return e;
	}
}

}
