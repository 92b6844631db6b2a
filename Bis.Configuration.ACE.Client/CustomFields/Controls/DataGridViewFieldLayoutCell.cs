/*
 * A DataGridView cell that shows a CustomFieldProperties value by rendering a
 * UserControlFieldVisualize into a bitmap and drawing that bitmap into the grid, enlarged over the
 * extra columns and rows the field claims. Paint picks one look per cell: nothing for cells whose
 * occupation is FieldRange, a red dotted frame for an unknown control type, a grey bracketed label
 * for invisible fields, or the rendered control with a dashed or red frame. SetValue builds the
 * tooltip from the same properties before storing the value. The cell owns its visualize control
 * and both pens and disposes them with itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bis.Configuration.ACE.Client.CustomFields.Entities;
using System.Drawing.Drawing2D;
using Bis.Configuration.ACE.Client.CustomFields.Objects;
using Bis.Configuration.ACE.Client.Properties;

namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
   /// <summary>
   /// Cell used for CustomFieldLayout
   /// </summary>
   public class DataGridViewFieldLayoutCell : DataGridViewCell
   {
      /// <summary>
      /// Instance of the visualize control on the Cell
      /// </summary>
      private UserControlFieldVisualize m_control;
      /// <summary>
      /// Dot Line Drawing Pen for indication of place to snap/drop in
      /// </summary>
      private Pen m_dotLinePen = new Pen(System.Drawing.Color.DarkGray);
      /// <summary>
      /// Overlap Line Drawing Pen for indication of place which is reserved for the range
      /// </summary>
      private Pen m_overlapLinePen = new Pen(System.Drawing.Color.Red);
      /// <summary>
      /// Constructor
      /// </summary>
      public DataGridViewFieldLayoutCell()
      {
         // One control instance serves every paint of this cell; Paint resets its Size and
         // DisplayData each time before capturing it.
         m_control = new UserControlFieldVisualize();
         m_control.Visible = true;

         // The gray dashed pen frames ordinary fields; the red dotted pen marks unknown or invalid
         // fields and visible range frames.
         m_dotLinePen.DashStyle = DashStyle.Dash;
         m_overlapLinePen.DashStyle = DashStyle.Dot;
      }
      /// <summary>
      /// Valid Type
      /// </summary>
      public override Type ValueType
      {
         get
         {
            // Paint and SetValue cast the value with "as", so a value of any other type is treated
            // like null.
            return typeof(CustomFieldProperties);
         }
      }
      /// <summary>
      /// Formatted Value Type
      /// </summary>
      public override Type FormattedValueType
      {
         get
         {
            // Declared equal to ValueType; Paint reads only the raw value argument, never
            // formattedValue.
            return typeof(CustomFieldProperties);
         }
      }
      /// <summary>
      /// Paint event to draw the rendered control int the cell
      /// </summary>
      /// <param name="graphics"></param>
      /// <param name="clipBounds"></param>
      /// <param name="cellBounds"></param>
      /// <param name="rowIndex"></param>
      /// <param name="cellState"></param>
      /// <param name="value"></param>
      /// <param name="formattedValue"></param>
      /// <param name="errorText"></param>
      /// <param name="cellStyle"></param>
      /// <param name="advancedBorderStyle"></param>
      /// <param name="paintParts"></param>
      protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
      {
         // These cells draw nothing at all, not even background or borders, so whatever was
         // painted over them is left untouched.
         if (CustomFieldOccupationExtender.GetOccupation(this) == EFieldOccupation.FieldRange)
         {
            return;
         }
         System.Drawing.Color backgroundColor = System.Drawing.Color.White;

         CustomFieldProperties _displayData = value as CustomFieldProperties;

         System.Drawing.Rectangle drawBounds = cellBounds;

         bool hasAdditionalFields = false;
         if (_displayData != null)
         {
            hasAdditionalFields = _displayData.AdditionalColumns > 0 || _displayData.AdditionalRows > 0;
         }

         if (_displayData != null && hasAdditionalFields)
         {
            if (_displayData.AdditionalColumns > 0)
            {
               // Example: a 100 px wide cell with AdditionalColumns 2 grows to 100 + 200 = 300,
               // then 299 after the one-pixel trim.
               drawBounds.Width += drawBounds.Width * _displayData.AdditionalColumns;
               drawBounds.Width -= 1;

               advancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
            }

            if (_displayData.AdditionalRows > 0)
            {
               // Example: a 20 px high cell with AdditionalRows 1 grows to 40, then 39.
               drawBounds.Height += drawBounds.Height * _displayData.AdditionalRows;
               drawBounds.Height -= 1;

               advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            }
         }

         // Any range occupation shrinks the drawing area by 2 px on every side.
         bool hasRangeField = CustomFieldOccupationExtender.HasOccuptaionType(this, EFieldOccupation.FieldRange);

         if (hasRangeField)
         {
            drawBounds.Inflate(-2, -2);
         }

         if (_displayData != null)
         {
            // An unknown control type gets only a red frame a further 2 px inside and nothing
            // else, not even the invalid marker; a null ControlType is not caught here and falls
            // through to the normal paths.
            if(_displayData.ControlType != null && _displayData.ControlType.ControlType == ECustomFieldControlTypes.Unknown)
            {
               drawBounds.Inflate(-2, -2);

               graphics.DrawRectangle(m_overlapLinePen, drawBounds);

               return;
            }

            // Invisible fields are not rendered through the control; they get a grey fill, a
            // dashed frame unless a range applies, and a bracketed text label.
            if (!_displayData.IsVisible)
            {
               using (SolidBrush backgroundBrush = new SolidBrush(System.Drawing.SystemColors.InactiveBorder))
               {
                  graphics.FillRectangle(backgroundBrush, drawBounds);
               }
               
               if(!hasRangeField)
               {
                  graphics.DrawRectangle(m_dotLinePen, drawBounds);
               }

               using (System.Drawing.StringFormat labelFormat = new System.Drawing.StringFormat()
               {
                  Alignment = System.Drawing.StringAlignment.Center,
                  LineAlignment = System.Drawing.StringAlignment.Near
               })
               {
                  // The label stays at the top when the field spans extra cells and is centred
                  // vertically in a single cell.
                  if (!hasAdditionalFields)
                  {
                     labelFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                  }

                  string part = _displayData.LabelCaption;

                  if (!String.IsNullOrEmpty(_displayData.AdditionalFieldNames))
                  {
                     // Example: caption "Name" with additional names "City, Zip" gives the label
                     // "[Name, City, Zip]".
                     part = string.Join(", ", new[] { _displayData.LabelCaption, _displayData.AdditionalFieldNames });
                  }

                  // move to have a space on the upper frame
                  drawBounds.Y += 02;
                  drawBounds.Height -= 02;

                  // Draw the Label on the Control
                  using (SolidBrush backgroundBrush = new SolidBrush(System.Drawing.Color.DarkGray))
                  {
                     graphics.DrawString("[" + part + "]", cellStyle.Font, backgroundBrush, (System.Drawing.RectangleF)drawBounds, labelFormat);
                  }
               }

               // Returning here also skips the invalid-field marker drawn at the end.
               return;
            }
         }

         // The control is sized 4 px narrower and 8 px shorter than the bounds, so anything this
         // small would leave it with zero or negative size; such cells draw nothing.
         if (drawBounds.Width <= 4 || drawBounds.Height <= 8)
         {
            return;
         }
         using (System.Drawing.Bitmap displayImage = new System.Drawing.Bitmap(drawBounds.Width, drawBounds.Height))
         {
            // Example: 299 x 39 bounds give a 295 x 31 control, captured into a 299 x 39 bitmap.
            m_control.Size = new System.Drawing.Size(drawBounds.Width - 4, drawBounds.Height - 8);
            Rectangle bounds = new Rectangle(0, 0, m_control.Width, m_control.Height);

            // DisplayData may be null here when the value was not a CustomFieldProperties.
            m_control.DisplayData = _displayData;
            // Refresh and Update make the control repaint with the new data right away, before
            // DrawToBitmap captures it.
            m_control.Refresh();
            m_control.Update();
            m_control.DrawToBitmap(displayImage, bounds);

            System.Drawing.Rectangle imagePosition = drawBounds;
            // The 2 px offset centres the image horizontally, leaving 2 px left and right, 2 px
            // above and 6 px below.
            imagePosition.Offset(2,2);
            
            // Fill the background
            using (SolidBrush backgroundBrush = new SolidBrush(backgroundColor))
            {
               // The white fill goes down first so the image and frame are drawn on top of it.
               graphics.FillRectangle(backgroundBrush, drawBounds);
            }

            // Draw the Rendered image of the usercontrol
            graphics.DrawImage(displayImage, imagePosition);

            if (!hasRangeField)
            {
                graphics.DrawRectangle(m_dotLinePen, drawBounds);
            }
            else
            {
                // Range cells get the red frame only when the range occupation is visible;
                // otherwise they have no frame.
                if (CustomFieldOccupationExtender.IsVisible(this, EFieldOccupation.FieldRange))
               {
                   graphics.DrawRectangle(m_overlapLinePen, drawBounds);
               }
            }
         }
         
         if (_displayData != null)
         {
            // The invalid marker is drawn over the rendered control, 2 px inside the frame.
            if (_displayData.IsInvalidField) 
            {
               drawBounds.Inflate(-2, -2);

               graphics.DrawRectangle(m_overlapLinePen, drawBounds);
            }
         }
      }

      /// <summary>
      /// SetValue defined to hook in to determine the ToolTipText
      /// </summary>
      /// <param name="rowIndex"></param>
      /// <param name="value"></param>
      /// <returns></returns>
      protected override bool SetValue(int rowIndex, object value)
      {
         var _customField = value as CustomFieldProperties;

         // Lines are added in a fixed order: sequence, visibility, additional fields, required,
         // invalid; a value that is not a CustomFieldProperties yields an empty tooltip.
         List<String> infoList = new List<string>();

         if (_customField != null)
         {
            // A sequence number of zero or below is left out of the tooltip.
            if (_customField.SequenceNumber > 0)
            {
               infoList.Add(Resources.STR_SEQUENCE_NO_DISPLAY + _customField.SequenceNumber);
            }

            if (!_customField.IsVisible)
            {
               var part = string.Format(Resources.STR_FIELD_NOT_VISIBLE, _customField.LabelCaption);

               infoList.Add(part);
            }

            if(!string.IsNullOrEmpty(_customField.AdditionalFieldNames))
            {
               infoList.Add(Resources.STR_ADDITIONAL_FIELDS + " " + _customField.AdditionalFieldNames);
            }

            if (_customField.IsRequired)
            {
               infoList.Add(Resources.STR_FIELD_REQUIRED);
            }

            // Unlike Paint, a null ControlType counts as invalid here.
            if (_customField.ControlType == null || _customField.ControlType.ControlType == ECustomFieldControlTypes.Unknown || _customField.IsInvalidField)
            {
               infoList.Add(Resources.STR_INVALID_FIELD);
            }
         }

         // Each collected line becomes one tooltip line.
         string _toolTipText = String.Join(System.Environment.NewLine, infoList);

         ToolTipText = _toolTipText;

         // The tooltip is set before the value is stored; the base result is returned unchanged.
         return base.SetValue(rowIndex, value);
      }

      /// <summary>
      /// Dispose the Resources
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         // The control and both pens belong to this cell and are released only on an explicit
         // dispose.
         base.Dispose(disposing);

         if (disposing)
         {
            if (m_control != null)
            {
               m_control.Dispose();
            }

            m_dotLinePen.Dispose();
            m_overlapLinePen.Dispose();
         }
      }
   }
}
