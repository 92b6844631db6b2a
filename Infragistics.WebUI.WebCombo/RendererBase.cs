/*
 * Provides the text-output helpers the renderers build on. Render stores the HtmlTextWriter in o,
 * and all write helpers go through it, so they need Render to have run first. The indenting
 * helpers write one inchar per step of _level, which indent and outdent raise and lower, so those
 * calls must be balanced; a level of zero or below writes no indent. The conversion helpers turn
 * ARGB values into six-digit hex text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Text;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebCombo
{
	public abstract class  RendererBase
	{
		internal HtmlTextWriter o;

		internal int _level = 0;

		#region Designer support properties

		private int indentation					= 3;

		public int Indentation
		{
			get { return indentation; }
			set { indentation = value; }
		}
		

		#endregion Designer support properties

		internal string inchar = "\t";

		internal string newLine = "\r\n";

		public RendererBase()
		{
		}

		public virtual void Render(System.Web.UI.HtmlTextWriter output)
		{
			o = output;
		}

		//
		// Helper functions
		//

		// writes with indent
		internal void  iw(string t)
		{
			wi();
			o.Write(t);
		}

		internal void  w(string t)
		{
			o.Write(t);
		}

		internal void  wl(string t)
		{
			o.Write(t);
			o.Write(newLine);
		}

		internal void  wl()
		{
			o.Write(newLine);
		}

		internal void  iwl(string t)
		{
			wi();
			wl(t);
		}

		internal void  indent()
		{
			_level++;
		}

		internal void  outdent()
		{
			_level--;
		}

		internal void  wi()
		{
			int _i;
			for (_i = 0; _i < _level; _i++)
				o.Write(inchar);
		}

		/// <summary>
		/// Example: level 2 with the default Indentation of 3 gives "margin-left:6;". No unit is
		/// appended, and an Indentation of 0 or less yields an empty string.
		/// </summary>
		internal string writeMargin(int level)
		{
			int leftmargin = level * Indentation;

			System.Text.StringBuilder sr = new System.Text.StringBuilder();
			if (Indentation > 0) 
			{
				sr.Append("margin-left:");
				sr.Append(leftmargin.ToString());
				sr.Append(";");
			}
			return sr.ToString();
		}

		//
		// functions to convert values to strings
		//

		internal string tohex(int val)
		{
			int[] mask			= {0x0000000F, 0x000000F0, 0x00000F00, 0x0000F000, 0x000F0000, 0x00F00000};
			int[] shiftr		= {0, 4, 8, 12, 16, 20};
			char[] hexC	= {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};

			string add = "";

			for (int i = 0; i < 6; i++)
			{
				// Each pass masks one nibble of the low 24 bits, shifts it down and prepends its
				// hex digit, so the alpha byte is dropped. For example, 0xFF0A1B2C gives "0A1B2C".
				// Negative values still work, because only the masked bits are read.
				add = hexC[(val&mask[i])>>shiftr[i]] + add;
			}
			return add;
		}

		// converts a color to its hex equivalent.
		internal string toWebColor(Color c)
		{
			// Transparent returns its colour name instead of hex. Every other colour loses its
			// alpha byte and is returned without a # prefix.
			if ( c == Color.Transparent )
				return c.Name;

			return tohex(c.ToArgb());
		}
	}
}
