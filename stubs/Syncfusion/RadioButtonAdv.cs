// Stand-in for Syncfusion's RadioButtonAdv: a plain RadioButton that holds the designer's extra settings.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	public enum RadioButtonAdvStyle
	{
		Office2007
	}

	public class RadioButtonAdv : RadioButton, ISupportInitialize
	{
		public Size BeforeTouchSize { get; set; }

		public Color MetroColor { get; set; }

		/// <summary>
		/// Ignored when drawing, unlike RadioButtonAdv.
		/// </summary>
		public RadioButtonAdvStyle Style { get; set; }

		public string ThemeName { get; set; }

		public bool ThemesEnabled { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
