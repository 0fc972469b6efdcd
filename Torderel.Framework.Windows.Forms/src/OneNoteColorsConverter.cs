using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Torderel.Framework.Windows.Forms
{
	///	<summary>TypeConverter for OneNoteColors</summary>
	///	<remarks>
	///
	///	In order for type converters to convert between a string value shown in the Properties
	///	window and some other property type (in this case, OneNoteColors) it needs to know 
	///	something about the two types, and how to do the conversion.
	///	
	///	The converter has two parts.
	///	-the ability to return if it can do what we want.
	///	-and the method that does the converting.
	///	
	///	In addition to this we can do post conversion work.
	///	
	///	Note the convention of naming these classes with the word Converter as part of the name.
	///	This convention is followed when Visual Studio .NET generates type converters for 
	///	sub-properties. When creating your own TypeConverters, follow the convention as well.
	///	</remarks>
	internal class OneNoteColorsConverter : ExpandableObjectConverter 
	{
		#region Constructors

		/// <summary>Constructs an instance of the OneNoteColorsConverter</summary>
		public OneNoteColorsConverter() {}
		#endregion

		#region ConvertTo
		///	<summary>Converts to the destination type.</summary>
		///	<param name="context">Context</param>
		///	<param name="culture">Culture</param>
		///	<param name="value">Value</param>
		///	<param name="destinationType">Destination type</param>
		///	<returns>Converted object</returns>
		public override object ConvertTo(ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
				Type destinationType) 
		{

			// Every instance shows the same fixed label whatever its colours; the values
			// themselves are edited through the expandable sub-properties.
			if ((destinationType == typeof(string)) && (value is OneNoteColors))
			{
				return "OneNote Custom Colors";
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion

		#region CreateInstance
		///	<summary>Creates an instance of the OneNoteColors in the design window</summary>
		///	<param name="context">Context</param>
		///	<param name="propertyValues">Property values</param>
		///	<returns>An OneNoteColors</returns>
		public override object CreateInstance(ITypeDescriptorContext context,
			System.Collections.IDictionary propertyValues) 
		{
			// The designer rebuilds the whole object here after a sub-property edit, so handlers
			// attached to ColorChanged on the previous instance are not carried over.
			OneNoteColors oneNoteColors = new OneNoteColors();
			if (propertyValues != null) 
			{
				// Each key must be present and hold a Color; a missing key unboxes null and throws
				// NullReferenceException.
				oneNoteColors.FillColor = (Color)propertyValues["FillColor"];
				oneNoteColors.LightColor = (Color)propertyValues["LightColor"];
				oneNoteColors.LightLightColor = (Color)propertyValues["LightLightColor"];
				oneNoteColors.DarkColor = (Color)propertyValues["DarkColor"];
				oneNoteColors.DarkDarkColor = (Color)propertyValues["DarkDarkColor"];
			}
			return oneNoteColors;
		}
		#endregion

		#region GetCreateInstanceSupported
		///	<summary>Determines whether CreateInstance is supported</summary>
		///	<param name="context">A type descriptor through which additional context can be provided.</param>
		///	<returns>True if CreateInstance is supported</returns>
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) 
		{
			// Returning true makes the designer call CreateInstance rather than set sub-properties
			// on the existing object.
			return true;
		}
		#endregion

	}

}
