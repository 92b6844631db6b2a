/*
 * Serializable settings for a host that holds custom fields, either a tab or another pane. The
 * settings cover the layout grid size, overall and label widths, tab order and the target pane and
 * dialog it belongs to. The constructor takes its rows and columns from CustomFieldDefinitions.
 */
using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
using Bis.Configuration.ACE.Client.Properties;
using System;

namespace Bis.Configuration.ACE.Client.CustomFields.Objects
{
    [Serializable]
    public class CustomFieldHost
    {
        public CustomFieldHost()
        {
            this.NumColumns = CustomFieldDefinitions.TabColumns;
            this.NumRows = CustomFieldDefinitions.TabRows;
            this.Width = 1000;
            this.LabelWidth = 140;
        }

        public string Name { get; set; }

        /// <summary>
        /// For tabs, Name is prefixed with the localized tab resource and ": ". For example, Name
        /// "General" gives STR_TAB + ": General"; other hosts show Name unchanged.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (this.IsTab)
                {
                    return Resources.STR_TAB + ": " + this.Name;
                }
                else
                {
                    return this.Name;
                }
            }
        }

        public string TargetPaneName { get; set; }

        public string TargetDialogId { get; set; }        

        public bool IsTab { get; set; }

        public bool IsHeader { get; set; }

        public int NumColumns { get; set; }

        public int NumRows { get; set; }

        public int TabIndex { get; set; }

        public int Width { get; set; }

        public int LabelWidth { get; set; }
    }    
}
