/*
 * Supplies the fixed set of custom field hosts for the person dialog: one header host and seven
 * tab hosts, each tied to a dialog identifier and a pane name. The caller passes in its list, and
 * the method appends to it without clearing it, so calling it twice adds every host twice. Only
 * the header host takes its grid size from CustomFieldDefinitions and sets a width. The tab hosts
 * leave their size fields at the CustomFieldHost defaults.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Configurartion
{
    using Bis.Configuration.ACE.Client.CustomFields.Entities;
    using Bis.Configuration.ACE.Client.CustomFields.Objects;
    using System.Collections.Generic;

    public class CustomFieldHostBaseConfiguration : ICustomFieldHostConfig  
    {
        /// <summary>
        /// Appends to the list in place, and entries already in the list stay ahead of the new
        /// ones. A null list throws NullReferenceException on the first Add.
        /// </summary>
        public void AppendCustomFieldHosts(ref List<CustomFieldHost> list)
        {
            // The header host is the only one with IsHeader set. Its rows and columns come from
            // CustomFieldDefinitions, which is 6 by 2 unless those statics were changed. Its width
            // is fixed at 769, and its TabIndex of 0 puts it ahead of all tabs.
            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_PERSHEADER,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_VISITORHEAD",
                    TargetPaneName = "PersonHeader",
                    IsHeader = true,
                    NumRows = CustomFieldDefinitions.PersonHeaderRows,
                    NumColumns = CustomFieldDefinitions.PersonHeaderColumns,
                    TabIndex = 0,
                    Width = 769
                }
            );

            // Tab hosts set IsTab and a TabIndex. The display name is read from the resources,
            // while TargetPaneName stays a fixed key.
            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_ADDRESS,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_PERSDATA_ADDRESS",
                    TargetPaneName = "Address",
                    IsTab = true, 
                    TabIndex = 1
                }
            );

            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_CONTACT,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_PERSDATA_CONTACT",
                    TargetPaneName = "Contact",
                    IsTab = true, 
                    TabIndex = 2
                }
            );

            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_PERSDATA,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_PERSDATA_EXT_PERSDATA",
                    TargetPaneName = "Person",
                    IsTab = true, 
                    TabIndex = 3 
                }
            );

            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_COMPANYDATA,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_PERSDATA_EXT_COMPANYDATA",
                    TargetPaneName = "Company",
                    IsTab = true, 
                    TabIndex = 4 
                }
            );

            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_REMARKS,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_PERSDATA_REMARK",
                    TargetPaneName = "Remarks",
                    IsTab = true, 
                    TabIndex = 5 
                }
            );

            // Reserve is appended before Automation but carries TabIndex 7 against Automation's 6,
            // so list position and TabIndex differ here; code that needs tab order has to go by
            // TabIndex rather than by list position.
            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_RESERVE,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_PERSDATA_RESERVEFIELDS",
                    TargetPaneName = "Reserve",
                    IsTab = true, 
                    TabIndex = 7 
                }
                );

            list.Add(
                new CustomFieldHost
                {
                    Name = Properties.Resources.STR_HOSTNAME_AUTOMATION,
                    TargetDialogId = "DlgPersRelated:IDD_FORM_AUTOMATION",
                    TargetPaneName = "Automation",
                    IsTab = true,
                    TabIndex = 6 
                }
            );
        }
    }
}
