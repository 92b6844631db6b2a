using System;
using System.Windows.Forms;

namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
   /// <summary>
   /// Column used for CustomFieldLayout based on
   /// DataGridViewFieldLayoutCell
   /// </summary>
   public class DataGridViewFieldLayoutColumn : DataGridViewColumn
   {
      /// <summary>
      /// Loaded Cell Template
      /// </summary>
      DataGridViewFieldLayoutCell m_cellTemplate;
      /// <summary>
      /// Constructor
      /// </summary>
      public DataGridViewFieldLayoutColumn()
      {
         m_cellTemplate = new DataGridViewFieldLayoutCell();

         // The assignment goes through the overridden setter, so the type check also applies to
         // the default template.
         CellTemplate = m_cellTemplate;
      }
      /// <summary>
      /// Return the set Cell template or set a new one
      /// (checking for inherited class)
      /// </summary>
      public override DataGridViewCell CellTemplate
      {
         get
         {
            return base.CellTemplate;
         }
         set
         {
            // Only DataGridViewFieldLayoutCell or a subclass is accepted, because the column
            // relies on that cell's painting and tooltip logic. A null value also fails this check
            // and throws.
            if(value is DataGridViewFieldLayoutCell)
            {
               base.CellTemplate = value;
            } else
            {
               throw new Exception("Wrong control type");
            }
         }
      }
      /// <summary>
      /// Dispose local data
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);

         if (disposing)
         {
            if (m_cellTemplate != null)
            {
               // Only the template created in the constructor is disposed here. A template
               // assigned later through CellTemplate is not tracked in this field.
               m_cellTemplate.Dispose();
            }
         }
      }
   }
}
