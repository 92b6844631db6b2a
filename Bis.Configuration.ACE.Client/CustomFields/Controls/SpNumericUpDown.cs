using System;
using System.Windows.Forms;

namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
   /// <summary>
   /// Extended Controll from NumericUpDown to
   /// 
   /// * Send ValueChanged on Mouse Click and Key Up
   ///   instead of waiting to lose focus
   /// </summary>
   public class SpNumericUpDown : NumericUpDown
   {
      /// <summary>
      /// OnKeyUp - Directly send ValueChanged Event
      /// </summary>
      /// <param name="e"></param>
      protected override void OnKeyUp(KeyEventArgs e)
      {
         base.OnKeyUp(e);

         // ValueChanged is raised after every key release, including keys that change nothing, so
         // handlers must tolerate repeated calls with an unchanged Value.
         OnValueChanged(new EventArgs());
      }

      /// <summary>
      /// OnMouseUp - Directly send ValueChanged Event
      /// </summary>
      /// <param name="mevent"></param>
      protected override void OnMouseUp(MouseEventArgs mevent)
      {
         base.OnMouseUp(mevent);

         // Every mouse release raises ValueChanged, including clicks on the text area, so
         // listeners see the spinner change at once instead of waiting for focus to leave.
         OnValueChanged(new EventArgs());
      }
    }
}
