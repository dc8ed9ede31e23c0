/*
 * Supplies the colors a ToolStripProfessionalRenderer uses for menus, tool strips and status
 * strips. Checked, pressed and selected buttons and selected menu items get fixed pale blue-violet
 * fills with a darker blue-gray border. Backgrounds, separators, strip borders, overflow buttons,
 * image margins and pressed menu items follow Windows system colors, so they track the user's
 * theme.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CalraBex.SQLBrowser.Common
{
	/// <summary>
	/// Color table for a ToolStripProfessionalRenderer; only the overridden entries change, all
	/// others come from ProfessionalColorTable.
	/// </summary>
	public class CustomProfessionalColorTable: ProfessionalColorTable
	{
		#region Implementation

		/// <summary>
		/// The four checked-state entries all return 240,240,255, so the gradient paints as a flat
		/// fill that is lighter than the 220,220,255 used for pressed and selected.
		/// </summary>
		public override Color ButtonCheckedGradientBegin
		{
			get
			{
				return Color.FromArgb(240, 240, 255);
			}
		}

		public override Color ButtonCheckedGradientMiddle
		{
			get
			{
				return Color.FromArgb(240, 240, 255);
			}
		}

		public override Color ButtonCheckedGradientEnd
		{
			get
			{
				return Color.FromArgb(240, 240, 255);
			}
		}

		public override Color ButtonCheckedHighlight
		{
			get
			{
				return Color.FromArgb(240, 240, 255);
			}
		}

		/// <summary>
		/// 120,120,155 is the one border tone shared by the checked highlight, selected buttons and
		/// menu item borders; it is darker than the fills so the outline stands out.
		/// </summary>
		public override Color ButtonCheckedHighlightBorder
		{
			get
			{
				return Color.FromArgb(120, 120, 155);
			}
		}

		public override Color ButtonSelectedBorder
		{
			get
			{
				return Color.FromArgb(120, 120, 155);
			}
		}

		/// <summary>
		/// Pressed and selected buttons use 220,220,255 at the begin, middle and end, so a pressed
		/// button looks the same as a hovered one.
		/// </summary>
		public override Color ButtonPressedGradientBegin
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color ButtonPressedGradientMiddle
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color ButtonPressedGradientEnd
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color ButtonSelectedGradientBegin
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color ButtonSelectedGradientMiddle
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color ButtonSelectedGradientEnd
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color MenuItemSelectedGradientBegin
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color MenuItemSelectedGradientEnd
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		/// <summary>
		/// The selected menu item and the check background share the same fill as the selected
		/// button gradients.
		/// </summary>
		public override Color MenuItemSelected
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color CheckBackground
		{
			get
			{
				return Color.FromArgb(220, 220, 255);
			}
		}

		public override Color MenuItemBorder
		{
			get
			{
				return Color.FromArgb(120, 120, 155);
			}
		}

		/// <summary>
		/// The dark separator line uses ControlDark and the light line is transparent, so each
		/// separator shows as a single line.
		/// </summary>
		public override Color SeparatorDark
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}

		public override Color SeparatorLight
		{
			get
			{
				return Color.Transparent;
			}
		}

		/// <summary>
		/// The status strip, menu strip and tool strip panel gradients start and end on Control,
		/// which gives a flat background matching the form.
		/// </summary>
		public override Color StatusStripGradientBegin
		{
			get
			{
				return SystemColors.Control;
			}
		}

		public override Color StatusStripGradientEnd
		{
			get
			{
				return SystemColors.Control;
			}
		}
		public override Color MenuStripGradientBegin
		{
			get 
			{
				return SystemColors.Control;
			}
		}
		public override Color MenuStripGradientEnd
		{
			get 
			{
				return SystemColors.Control;
			}
		}
		/// <summary>
		/// The tool strip fades from ControlLightLight at its begin edge to Control at the middle
		/// and end.
		/// </summary>
		public override Color ToolStripGradientBegin
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}
		public override Color ToolStripGradientMiddle
		{
			get 
			{
				return SystemColors.Control;
			}
		}
		public override Color ToolStripGradientEnd
		{
			get 
			{
				return SystemColors.Control;
			}
		}

		public override Color ToolStripPanelGradientBegin
		{
			get 
			{
				return SystemColors.Control;
			}
		}
		public override Color ToolStripPanelGradientEnd
		{
			get 
			{
				return SystemColors.Control;
			}
		}
		public override Color ToolStripBorder
		{
			get 
			{
				return SystemColors.ControlDarkDark;
			}
		}
		/// <summary>
		/// All three overflow button stops are ControlDarkDark, the same as the tool strip border,
		/// so the button renders as a flat dark block.
		/// </summary>
		public override Color OverflowButtonGradientBegin
		{
			get 
			{
				return SystemColors.ControlDarkDark;
			}
		}
		public override Color OverflowButtonGradientMiddle
		{
			get 
			{
				return SystemColors.ControlDarkDark;
			}
		}
		public override Color OverflowButtonGradientEnd
		{
			get 
			{
				return SystemColors.ControlDarkDark;
			}
		}
		/// <summary>
		/// The image margin stays ControlLightLight through begin and middle and only reaches
		/// Control at its end edge.
		/// </summary>
		public override Color ImageMarginGradientBegin
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}
		public override Color ImageMarginGradientMiddle
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}
		public override Color ImageMarginGradientEnd
		{
			get 
			{
				return SystemColors.Control;
			}
		}
		public override Color ToolStripDropDownBackground
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}		
		/// <summary>
		/// Pressed menu items use ControlLightLight at every stop, matching the drop-down
		/// background, so an open item shares the color of its drop-down.
		/// </summary>
		public override Color MenuItemPressedGradientBegin
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}
		public override Color MenuItemPressedGradientMiddle
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}
		public override Color MenuItemPressedGradientEnd
		{
			get 
			{
				return SystemColors.ControlLightLight;
			}
		}
		#endregion
	}
}
