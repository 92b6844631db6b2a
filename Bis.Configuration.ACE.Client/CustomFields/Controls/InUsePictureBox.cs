using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
   /// <summary>
   /// Picture Box with special usage for InUse patterns
   /// to show green/red LED based on state
   /// 
   /// Used to indicate which CustomFields aren't in use
   /// </summary>
   public class InUsePictureBox : PictureBox
   {
      /// <summary>
      /// Static Loader for the LED Flags
      /// </summary>
      private static class InUseImageList
      {
         /// <summary>
         /// STATIC - Image List for controls
         /// </summary>
         private static ImageList m_images;
         /// <summary>
         /// Loading Static Lit
         /// </summary>
         static InUseImageList()
         {
            // A single shared list is built once per process, so every indicator reuses the same
            // two images instead of loading them again.
            m_images = new ImageList();
            // Green means "NotInUse" and red means "InUse". These keys must match the lookups in
            // the constructor and in InUse.
            m_images.Images.Add("NotInUse", Properties.Resources.GreenLedIco);
            m_images.Images.Add("InUse", Properties.Resources.RedLedIco);
         }
         /// <summary>
         /// Return the In Use/NotInUse Image List
         /// </summary>
         public static ImageList InUseImages
         {
            get
            {
               return m_images;
            }
         }
      }
      /// <summary>
      /// Constructor
      /// </summary>
      public InUsePictureBox()
      {
         // DesignMode is still false while the constructor runs because no site has been assigned
         // yet, so this branch also runs in the designer.
         if (!DesignMode)
         {
            // A new control starts as "not in use", which matches the default of m_inUse.
            Image = InUseImageList.InUseImages.Images["NotInUse"];

            BorderStyle = BorderStyle.None;
         }
      }
      /// <summary>
      /// Private InUse status
      /// </summary>
      private bool m_inUse = false;
      /// <summary>
      /// InUse Field
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public bool InUse
      {
         get
         {
            return m_inUse;
         }
         set
         {
            // The image is swapped on every set, even when the value is unchanged, so setting the
            // same value again simply reassigns the same image.
            m_inUse = value;

            if (m_inUse)
            {
               Image = InUseImageList.InUseImages.Images["InUse"];
            }
            else
            {
               Image = InUseImageList.InUseImages.Images["NotInUse"];
            }
         }
      }
   }
}
