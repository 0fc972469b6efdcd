using System;
using System.ComponentModel;
using System.Drawing;

namespace Torderel.Framework.Windows.Forms
{
	///	<summary>Represents the OneNote Colors in the OneNoteTabs control.</summary>
	[TypeConverter(typeof(OneNoteColorsConverter))]
	public class OneNoteColors
	{
		/// <summary>Constructs a instance of the OneNoteColors object. This will set the colors to default values</summary>
		public OneNoteColors()
		{
			// Color.Empty marks a colour as unset so the getters fall back to theme defaults. Only
			// Color.Empty itself counts; Color.Transparent or a zero ARGB value is stored as a
			// real colour.
			this.fillColor = Color.Empty;
			this.lightColor = Color.Empty;
			this.lightLightColor = Color.Empty;
			this.darkColor = Color.Empty;
			this.darkDarkColor = Color.Empty;
		}

		#region Public properties

		#region DarkColor
		///	<summary>Gets the dark color of the OneNoteTabs.</summary>
		/// <remarks>If not specified this will default to the standard OneNote theme color.</remarks>
		public Color DarkColor
		{
			get 
			{
				if (darkColor == Color.Empty)
				{
					return ColorUtil.GetOneNoteDarkColor(TabsStyle.OneNoteSystem);
				}
				return darkColor;
			}
			set
			{
				// This compares the stored field, not the fallback. Setting the current default
				// explicitly counts as a change and pins that colour, and assigning Color.Empty
				// restores the fallback.
				if (darkColor != value)
				{
					darkColor = value;
					// Raised only when the stored value actually changes, so assigning the same
					// colour again fires nothing.
					RaiseColorChanged();
				}
			}
		}
		#endregion
		#region DarkDarkColor
		///	<summary>Gets the Dark Dark fill color of the OneNoteTabs.</summary>
		/// <remarks>If not specified this will default to the standard OneNote theme color.</remarks>
		public Color DarkDarkColor
		{
			get 
			{
				if (darkDarkColor == Color.Empty)
				{
					return ColorUtil.GetOneNoteDarkDarkColor(TabsStyle.OneNoteSystem);
				}
				return darkDarkColor;
			}
			set
			{
				if (darkDarkColor != value)
				{
					darkDarkColor = value;
					RaiseColorChanged();
				}
			}
		}
		#endregion
		#region FillColor
		///	<summary>Gets the fill color of the OneNoteTabs.</summary>
		/// <remarks>If not specified this will default to the standard OneNote theme color.</remarks>
		public Color FillColor
		{
			get 
			{
				if (fillColor == Color.Empty)
				{
					return ColorUtil.GetOneNoteFillColor(TabsStyle.OneNoteSystem, 0);
				}
				return fillColor;
			}
			set
			{
				if (fillColor != value)
				{
					fillColor = value;
					RaiseColorChanged();
				}
			}
		}
		#endregion
		#region LightColor
		///	<summary>Gets the light color of the OneNoteTabs.</summary>
		/// <remarks>If not specified this will default to the standard OneNote theme color.</remarks>
		public Color LightColor
		{
			get 
			{
				if (lightColor == Color.Empty)
				{
					return ColorUtil.GetOneNoteLightColor(TabsStyle.OneNoteSystem);
				}
				return lightColor;
			}
			set
			{
				if (lightColor != value)
				{
					lightColor = value;
					RaiseColorChanged();
				}
			}
		}
		#endregion
		#region LightLightColor
		///	<summary>Gets the light light color of the OneNoteTabs.</summary>
		///	<remarks>If not specified this will default to the standard OneNote theme color.</remarks>
		public Color LightLightColor
		{
			get
			{
				if (lightLightColor == Color.Empty)
				{
					// Unlike the other colours, this fallback is a fixed ColorUtil property rather
					// than looked up by TabsStyle.
					return ColorUtil.OneNoteLightLightColor;
				}
				return lightLightColor;
			}
			set
			{
				if (lightLightColor != value)
				{
					lightLightColor = value;
					RaiseColorChanged();
				}
			}
		}
		#endregion
		#endregion

		#region Private definitions

		private Color fillColor;
		private Color lightColor;
		private Color lightLightColor;
		private Color darkColor;
		private Color darkDarkColor;
		#endregion

		#region External events

		[Category("OneNoteColors Events"), Description("Raised when a color property on the OneNoteColors class changes")]
		public event EventHandler ColorChanged;
		#endregion

		#region Control events
		private void RaiseColorChanged()
		{
			// This is null when nobody has subscribed, and invoking it then would throw.
			if (ColorChanged != null)
			{
				ColorChanged(this, EventArgs.Empty);
			}
		}
		#endregion
	}

}
