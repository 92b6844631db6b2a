/*
 * Produces the selectable OTIS options, numbered 1 to NUMBER_OTIS_OPTIONS, each with a localized
 * description followed by its number.
 */
using System.Collections.Generic;
using Bis.Configuration.ACE.Client.CustomFields.Entities;
using Bis.Configuration.ACE.Client.Properties;

namespace Bis.Configuration.ACE.Client.CustomFields.Configurartion.OTIS
{
    public class OTISOptions
    {
        public const int NUMBER_OTIS_OPTIONS = 8;
        public static List<CustomFieldOptions> Options
        {
            get
            {
                var result = new List<CustomFieldOptions>();
                // Each read of Options builds a new list. Option 3, for example, gets Value "3"
                // and the resource text followed by " 3" as Description.
                for(int option = 1; option <= NUMBER_OTIS_OPTIONS; option++) {
                    result.Add(new CustomFieldOptions {
                                                           Description = $"{Resources.STR_OTIS_OPTTION} {option}",
                                                           Value = $"{option}"
                                                       });
                }
                return result;
            }
        }

    }
}
