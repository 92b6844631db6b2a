using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Bis.Configuration.ACE.Client.CustomFields.Entities;
using Bis.Configuration.ACE.Client.CustomFields.Objects;

namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
	/// <summary>
	/// Previews how a custom field will be displayed.
	/// </summary>
	public partial class UserControlFieldVisualize : UserControl {

		CustomFieldProperties m_DisplayData;
		Control m_visControl;

		public static Color COLOR_EMPTY = Color.White;
		private Color COLOR_INVISIBLE = Color.White;
		private Color COLOR_REQUIRED = Color.White;

		public UserControlFieldVisualize() {
			InitializeComponent();
		}

		/// <summary>The string, which should be visualized in this control.</summary>
		private string ControlContent {
			get;
			set;
		}

		/// <summary>
		/// Required property to show the field. This property will start to visualize the property.
		/// </summary>
		public CustomFieldProperties DisplayData {
			set {
				// This is stored first because CalculatedWidth reads m_DisplayData while the new
				// control is being sized.
				m_DisplayData = value;
				// The previous preview control is removed and disposed so that only one preview
				// control is ever hosted.
				if (m_visControl != null) {
					Controls.Remove(m_visControl);
					m_visControl.Dispose();
					m_visControl = null;
				}
				if (value == null) {
					m_labDescription.Text = null;
				} else {
					m_labDescription.Width = value.LabelWidth;
					if (!string.IsNullOrEmpty(value.LabelCaption)) {
						m_labDescription.Text = value.LabelCaption + ":";
					} else {
						m_labDescription.Text = null;
					}
					// This is reset so that text from the previous control type does not carry
					// over to types that set no content.
					ControlContent = null;
					switch (value.ControlType.ControlType) {
						case ECustomFieldControlTypes.Textfield:
							TextBox textBox = new TextBox();
							textBox.Multiline = true;
							textBox.BorderStyle = BorderStyle.Fixed3D;
							m_visControl = textBox;
							m_visControl.Top = m_labDescription.Top - 1;
							if (value.AdditionalRows > 0) {
								// The height grows by 29 pixels per extra row, minus 12. For
								// example, 1 extra row gives 29 * 2 - 12 = 46 and 2 extra rows
								// give 75. Multiline is set above so that WinForms honours this
								// height.
								m_visControl.Height = 29 * (value.AdditionalRows + 1) - 12;
								((TextBox)m_visControl).ScrollBars = ScrollBars.Vertical;
							}
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.Checkbox:
							m_visControl = new CheckBox();
							((CheckBox)m_visControl).AutoSize = true;
							m_visControl.Top = m_labDescription.Top + 3;
							break;
						case ECustomFieldControlTypes.Date:
							m_visControl = new NumericUpDown();
							((NumericUpDown)m_visControl).BorderStyle = BorderStyle.Fixed3D;
							m_visControl.Top = m_labDescription.Top - 1;
							// The content is culture-formatted and must be set before
							// SetToDateTimeWidth, which measures it.
							ControlContent = DateTime.Now.ToString("d", CultureInfo.CurrentUICulture);
							SetToDateTimeWidth(m_visControl, ControlContent);
							break;
						case ECustomFieldControlTypes.Time:
							m_visControl = new NumericUpDown();
							((NumericUpDown)m_visControl).BorderStyle = BorderStyle.Fixed3D;
							m_visControl.Top = m_labDescription.Top - 1;
							ControlContent = DateTime.Now.ToString("T", CultureInfo.CurrentUICulture);
							SetToDateTimeWidth(m_visControl, ControlContent);
							break;
						case ECustomFieldControlTypes.Datetime:
							m_visControl = new NumericUpDown();
							((NumericUpDown)m_visControl).BorderStyle = BorderStyle.Fixed3D;
							m_visControl.Top = m_labDescription.Top - 1;
							ControlContent = DateTime.Now.ToString("g", CultureInfo.CurrentUICulture);
							SetToDateTimeWidth(m_visControl, ControlContent);
							break;
						case ECustomFieldControlTypes.Combobox:
							m_visControl = new ComboBox();
							((ComboBox)m_visControl).DropDownStyle = ComboBoxStyle.DropDownList;
							m_visControl.Top = m_labDescription.Top - 1;
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.NumericEdit:
							m_visControl = new SpNumericUpDown();
							((SpNumericUpDown)m_visControl).BorderStyle = BorderStyle.Fixed3D;
							((SpNumericUpDown)m_visControl).Maximum = Int32.MaxValue;
							((SpNumericUpDown)m_visControl).UpDownAlign = LeftRightAlignment.Right;
							((SpNumericUpDown)m_visControl).TextAlign = HorizontalAlignment.Right;
							m_visControl.Top = m_labDescription.Top - 1;
							ControlContent = Int32.MaxValue.ToString();
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.ConfigurableText:
							m_visControl = new UserControlStringConfigurator();
							m_visControl.Top = m_labDescription.Top - 1;
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.OTISEntryServer:
							m_visControl = new ComboBox();
							((ComboBox)m_visControl).DropDownStyle = ComboBoxStyle.DropDownList;
							m_visControl.Top = m_labDescription.Top - 1;
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.OTISHomeFloor:
							m_visControl = new ComboBox();
							((ComboBox)m_visControl).DropDownStyle = ComboBoxStyle.DropDownList;
							m_visControl.Top = m_labDescription.Top - 1;
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.OTISExitDoor:
							m_visControl = new ComboBox();
							((ComboBox)m_visControl).DropDownStyle = ComboBoxStyle.DropDownList;
							m_visControl.Top = m_labDescription.Top - 1;
							m_visControl.Width = CalculatedWidth;
							break;
						case ECustomFieldControlTypes.OTISCheckbox:
							m_visControl = new CheckBox();
							((CheckBox)m_visControl).AutoSize = true;
							m_visControl.Top = m_labDescription.Top + 3;
							break;
						default:
							// An unknown type throws after the caption has already been updated,
							// with m_visControl left null.
							throw new Exception("Invalid control");
					}
					m_visControl.Left = m_labDescription.Left + m_labDescription.Width + 3;
					this.Controls.Add(m_visControl);
					m_visControl.Visible = true;
					// Hidden fields are previewed as disabled, for both the control and the
					// caption.
					m_visControl.Enabled = value.IsVisible;
					m_visControl.Text = ControlContent;
					m_labDescription.Enabled = value.IsVisible;
					if (value.IsRequired) {
						m_labDescription.Font = new Font(this.Font, FontStyle.Underline);
					} else {
						m_labDescription.Font = this.Font;
					}
				}
				this.Refresh();
			}
		}

		/// <summary>
		/// The calculated Width for an element. (relative to Control width)
		/// </summary>
		private int CalculatedWidth {
			get {
				// 6 Pixel borderspace + 10 pixel free per element
				int calculatedMaxWidth = (Width - m_labDescription.Width - 16);
				if (m_DisplayData == null) { return calculatedMaxWidth; }
				// ControlWidthInPercent scales the space left of the label. With the designer
				// sizes, 280 - 140 - 16 = 124, so 50 percent gives 62 pixels. This relies on the
				// label width being set before the switch.
				int controlWidth = (int)(calculatedMaxWidth / 100.0f * m_DisplayData.ControlWidthInPercent);
				return controlWidth;
			}
		}

		/// <summary>
		/// This Method looks how to bigger should be this datetime element. (for better visualisation)
		/// </summary>
		/// <param name="visControl">The numeric up down control.</param>
		private void SetToDateTimeWidth(Control visControl, string displayString) {
			try {
				// The width is the measured text plus 20 pixels of room for the spin buttons. If
				// measuring throws, the width falls back to 20.
				visControl.Width = (int)(visControl.CreateGraphics().MeasureString(displayString, visControl.Font).Width) + 20;
			} catch(Exception) {
				visControl.Width = 20;
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Rectangle clientRect = ClientRectangle;
			// 1.) background of the whole control are painted by (painting all together to avoid flickering)
			if (m_DisplayData == null) {
				using (SolidBrush brush = new SolidBrush(COLOR_EMPTY)) {
					e.Graphics.FillRectangle(brush, clientRect);
				}
				return;
			}
			if (!m_DisplayData.IsVisible) {
				using (SolidBrush brush = new SolidBrush(COLOR_INVISIBLE)) {
					e.Graphics.FillRectangle(brush, clientRect);
				}
			} else if (m_DisplayData.IsRequired) {
				using (SolidBrush brush = new SolidBrush(COLOR_REQUIRED)) {
					e.Graphics.FillRectangle(brush, clientRect);
				}
			}

			// 4.) The Controlpart 
			if (m_visControl is TextBox) {
				if (m_DisplayData.AdditionalRows > 0) {
					// Do not paint the visual control, but visualize it !!
					// This is the only way to write text at this control well visible in a higher control
					Rectangle rect = m_visControl.Bounds;
					using (Bitmap bitmap = new Bitmap(m_visControl.Width, m_visControl.Height)) {
						m_visControl.DrawToBitmap(bitmap, new Rectangle(0, 0, m_visControl.Width, m_visControl.Height));
						Rectangle bounds = rect;
						// The bitmap is shrunk to fit inside the sunken border drawn next.
						bounds.Inflate(-1, -2);
						e.Graphics.DrawImage(bitmap, bounds);
					}
					ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Sunken);
					// Only the drawn image stays on screen, because the real text box is hidden.
					m_visControl.Visible = false;
				} else {
					// Do not paint the text box !! This can not paint the border around, so
					// paint the border manually instead !!!
					Rectangle rect = m_visControl.Bounds;
					ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Sunken);
					m_visControl.Visible = false;
				}
			} else if (m_visControl is ComboBox) {
				m_visControl.Visible = false;
				// No border around, so paint it manually
				Rectangle rect = m_visControl.Bounds;
				ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Sunken);
				// This is a square button inset by 2 pixels at the right end. For a height of 21,
				// it is 17 by 17, starting 19 pixels from the right edge.
				Rectangle buttonRect = new Rectangle(rect.Left + rect.Width - rect.Height + 2, rect.Top + 2, rect.Height - 4, rect.Height - 4);
				ControlPaint.DrawComboButton(e.Graphics, buttonRect, ButtonState.Normal);
			} else if (m_visControl is SpNumericUpDown) {
				// Have to Handle SpNumericUpDowns like NumericUpDowns
				int value;
				// ControlContent holds Int32.MaxValue, which equals the Maximum set earlier, so
				// the assignment stays in range. A failed parse leaves 0.
				int.TryParse(ControlContent, out value);
				((SpNumericUpDown)m_visControl).Value = value;
			} else if (m_visControl is NumericUpDown) {
				//don't paint the visual control, but visualize it !!
				//this is the only way to write text in a control well visible in a higher controlbecause of continously flickering
				Rectangle rect = m_visControl.Bounds;
				// The full preview area starts at the original left edge, even once the control is narrowed.
				rect = Rectangle.FromLTRB(m_labDescription.Left + m_labDescription.Width + 3, rect.Top, rect.Right, rect.Bottom);
				//Down to the appropriate width
				m_visControl.Left = rect.Left + rect.Width - 18;
				// The real control is narrowed to its 18-pixel spin buttons. The text area to its
				// left is painted by hand.
				m_visControl.Width = 18;
				//Visualisation.
				rect.Width -= 18;
				if (!m_DisplayData.IsVisible) {
					// draw inactive background of the textarea
					using (SolidBrush brush = new SolidBrush(SystemColors.InactiveBorder)) {
						e.Graphics.FillRectangle(brush, rect);
					}
				}
				ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Sunken);
				// Check boxes and configurable text controls reach none of these branches and stay
				// as live controls.
				if (!string.IsNullOrEmpty(ControlContent)) {
					//Display the content of the control (Wheater date or a number)
					StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
					using (SolidBrush brush = new SolidBrush(SystemColors.ControlText)) {
						e.Graphics.DrawString(ControlContent, this.Font, brush, rect, format);
					}
				}
			}
		}
	}
}
