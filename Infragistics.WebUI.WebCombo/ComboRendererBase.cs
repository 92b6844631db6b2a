/*
 * Extends RendererBase with helpers shared by the combo renderers: converting a WebControls Style
 * into inline CSS text, writing the hidden input for posted selection data, and resolving image
 * paths against the configured image directory. The RenderProps given to the constructor is kept
 * in rp, which supplies the combo, its field name and its image directory to these helpers.
 * Subclasses must supply the two methods that produce JavaScript text. writeHiddenDataField writes
 * through the inherited writer, so it can only run after Render has stored that writer.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using Infragistics.WebUI.Shared;
using System.Text;

namespace Infragistics.WebUI.WebCombo
{
	internal abstract class ComboRendererBase : RendererBase
	{
		internal RenderProps rp;
	
		#region Abstract Methods

		public abstract string RenderGeneralJavaScript();
		public abstract string RenderSpecificJavaScript();

		#endregion Abstract Methods

		#region Constructors

		internal ComboRendererBase(RenderProps rp)
		{
			this.rp = rp;
		}

		#endregion Constructors

		#region Style Rendering/Serializing

		/// <summary>
		/// Returns a CSS string for the specified stlye collection.
		/// </summary>
		/// <param name="style"></param>
		/// <returns></returns>
		protected string writeStyles(System.Web.UI.WebControls.Style style)
		{
			// Uses the renderer's newLine field, so each declaration ends with CRLF unless that
			// field has been changed.
			return writeStyles(style, this.newLine);
		}

		private bool hasColor(Color c)
		{
			return !c.IsEmpty;
		}

		protected string writeStyles(System.Web.UI.WebControls.Style style, string newLine)
		{
			StringBuilder style_sb = new StringBuilder();

			// A null style yields an empty string rather than an exception.
			if ( style == null )
				return style_sb.ToString();

			// Font declarations come first, followed by colours, border settings, width and
			// height. Each is written as " name:value;" followed by newLine.
			style_sb.Append( writeFont(style.Font, newLine) );

			// set the background color
			//
			if ( this.hasColor(style.BackColor) )
			{
				// Transparent is written as a keyword. Its ARGB value is 0x00FFFFFF, and tohex
				// keeps only the low six hex digits, so the hex path would print #FFFFFF, which is
				// opaque white.
				if (style.BackColor == Color.Transparent) 
				{
					style_sb.Append(" background-Color:transparent");
					style_sb.Append(";");
					style_sb.Append(newLine);
				}
				else
				{
					// For example, Color.Red has ARGB 0xFFFF0000. tohex drops the alpha byte and
					// gives FF0000, so the output is " background:#FF0000;".
					string tohex = "#" + this.tohex(style.BackColor.ToArgb());
					style_sb.Append(" background:");
					style_sb.Append(tohex);
					style_sb.Append(";");
					style_sb.Append(newLine);
				}
			}

			// set the border color
			//
			if ( this.hasColor(style.BorderColor) )
			{
				string tohex = "#" + this.tohex(style.BorderColor.ToArgb());
				style_sb.Append(" border-color:");
				style_sb.Append(tohex);
				style_sb.Append(";");
				style_sb.Append(newLine);
			}

			// set the foreground color
			//
			if ( this.hasColor(style.ForeColor) )
			{
				string tohex = "#" + this.tohex(style.ForeColor.ToArgb());
				style_sb.Append(" color:");
				style_sb.Append(tohex);
				style_sb.Append(";");
				style_sb.Append(newLine);
			}

			if (style.BorderStyle != BorderStyle.NotSet)
			{
				string bstyle = this.borderStyleToString(style.BorderStyle);

				style_sb.Append(" border-style:");
				style_sb.Append(bstyle);
				style_sb.Append(";");
				style_sb.Append(newLine);
			}

			// Unit.ToString includes the unit type, so a border width of 2 pixels is written as
			// "2px".
			if (style.BorderWidth != Unit.Empty) 
			{
				style_sb.Append(" border-width:" + style.BorderWidth.ToString());
				style_sb.Append(";");
				style_sb.Append(newLine);
			}

			if (style.Width != Unit.Empty) 
			{
				style_sb.Append(" width:");
				style_sb.Append(style.Width.ToString());
				style_sb.Append(";");
				style_sb.Append(newLine);
			}

			if (style.Height != Unit.Empty) 
			{
				style_sb.Append(" height:");
				style_sb.Append(style.Height.ToString());
				style_sb.Append(";");
				style_sb.Append(newLine);
			}

			return style_sb.ToString();
		}

		protected string writeFont(FontInfo font, string newLine)
		{
			string strStyle = "";

			if (font.Name != null && font.Name.Length > 0)
			{
				strStyle = strStyle + " font-family:" + font.Name + "; " + newLine;
			}

			if (font.Size != FontUnit.Empty)
			{
				strStyle = strStyle + " font-size:" + font.Size.ToString() + "; " + newLine;
			}

			if (font.Bold)
			{
				strStyle += " font-weight:bold; " + newLine;
			}
			else if (font.Name != null && font.Name.Length > 0)
			{
				// write font-weight:normal explicitly when the font name is set
				strStyle += " font-weight:normal;" + newLine;
			}

			if (font.Italic)
			{
				strStyle = strStyle + " font-style:italic;" + newLine;
			}

			// All set decorations share one text-decoration declaration. For example, underline
			// together with strikeout gives " text-decoration: underline line-through;".
			if (font.Underline || font.Overline || font.Strikeout)
			{
				strStyle += " text-decoration:";
				if (font.Underline)
				{
					strStyle = strStyle + " underline";
				}
				if (font.Overline)
				{
					strStyle = strStyle + " overline";
				}
				if (font.Strikeout)
				{
					strStyle = strStyle + " line-through";
				}
				strStyle = strStyle + ";" + newLine;
			}

			return strStyle;
		}

		/// <summary>
		/// NotSet and any value not listed map to an empty string. writeStyles checks for NotSet
		/// before calling, so it never emits an empty border-style.
		/// </summary>
		protected string borderStyleToString(BorderStyle bs)
		{
			switch (bs)
			{
				case BorderStyle.NotSet:		return "";
				case BorderStyle.None:			return "none";
				case BorderStyle.Dashed:		return "dashed";
				case BorderStyle.Dotted:		return "dotted";
				case BorderStyle.Double:		return "double";
				case BorderStyle.Groove:		return "groove";
				case BorderStyle.Inset:			return "inset";
				case BorderStyle.Outset:		return "outset";
				case BorderStyle.Ridge:			return "ridge";
				case BorderStyle.Solid:			return "solid";
				default:						return "";
			}
		}

		#endregion Style Rendering/Serializing

		#region Hidden Field Rendering

		/// <summary>
		/// Writes out the hidden form field that carries the
		/// posted selection state of the combo.
		/// </summary>
		internal void writeHiddenDataField()
		{
			// Nothing is written in design mode.
			if (rp.combo.IsDesign) return;

			this.iw("<input type=\"hidden\" id=\"" + rp.combo.ClientID + "\" name=\"" + rp.Name + "\" value=\"" + (rp.combo.PostedData["SelectWhere"] != null ? "SelectWhere\u0002" + HttpUtility.HtmlAttributeEncode((string)rp.combo.PostedData["SelectWhere"]) : string.Empty) + "\">");
		}
		#endregion Hidden Field Rendering
 
		// Resolves an image path against the image directory.
		internal string resolveImage(string image)
		{
			// A null image path resolves to an empty string.
			if (image == null)
				return "";

			int index = image.LastIndexOf("/");
			// The path is returned unchanged when its last slash is its first character, as in
			// /a.gif, or when it starts with ./ or ../. A path such as /img/a.gif has its last
			// slash at index 4, so it falls through to the later branches.
			if (index == 0 ||
				image.StartsWith("./") || 
				image.StartsWith("../"))
			{
				return image;
			}
			else if (this.rp.ImageDirectory != null && this.rp.ImageDirectory.Length > 0)
			{
				// With an image directory set, any directory part is dropped and only the file
				// name is kept. For example, img/x.gif becomes x.gif, which is then appended to
				// the resolved directory.
				if (index != -1)
					image = image.Substring(index + 1, image.Length - index - 1);

				return Util.ClientScript.ResolveImageDirectory(this.rp.ImageDirectory, rp.combo) + image;
			}
			else if (index == -1)
			{
				// Without an image directory, a bare file name is appended to the directory
				// resolved from an empty setting.
				return Util.ClientScript.ResolveImageDirectory("", this.rp.combo) + image;
			}

			// A path that contains slashes, with no image directory set, passes through unchanged.
			return image;
		}
	}
}
