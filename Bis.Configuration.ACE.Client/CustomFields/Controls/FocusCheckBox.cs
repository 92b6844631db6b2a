using System;
using System.Windows.Forms;
using System.Drawing;

namespace Bis.Configuration.ACE.Client.CustomFields.Controls	
{
   /// <summary>
   /// Extend normal CheckBox with Focus illustration
   /// </summary>
   public class FocusCheckBox : CheckBox
   {
      /// <summary>
      /// Refresh Image when we're getting focus
      /// </summary>
      /// <param name="e"></param>
      protected override void OnGotFocus(EventArgs e)
      {
         base.OnGotFocus(e);

         // Update only paints regions that are already invalidated, so the dotted focus marker
         // changes only if the base focus handling has invalidated the control first.
         Update();
      }
      /// <summary>
      /// Refresh Image when we're losing focus
      /// </summary>
      /// <param name="e"></param>
      protected override void OnLostFocus(EventArgs e)
      {
         base.OnLostFocus(e);

         Update();
      }
      /// <summary>
      /// Paint - Add special focus display
      /// </summary>
      /// <param name="pevent"></param>
      protected override void OnPaint(PaintEventArgs pevent)
      {
         base.OnPaint(pevent);

         if (Focused)
         {
            // The marker is sized to the check glyph and drawn at the top-left corner, where a
            // left-aligned glyph sits. With a 13x13 glyph, shrinking by one pixel per side gives
            // an 11x11 frame at (1,1).
            Size drawSize = CheckBoxRenderer.GetGlyphSize(pevent.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
            Rectangle drawRectangle = new Rectangle(0, 0, drawSize.Width, drawSize.Height);

            drawRectangle.Inflate(-1, -1);

            // The 2px dotted orange-red frame replaces the subtle system focus cue so keyboard
            // focus is easy to see.
            using (Pen drawPen = new Pen(Color.OrangeRed) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot, Width = 2.0f })
            {
               pevent.Graphics.DrawRectangle(drawPen, drawRectangle);
            }
         }
      }
   }
}
