/*
 * Shared, writable static layout values for custom fields: header and tab grid sizes, a
 * sequence-number ceiling and a default label width.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Configurartion
{
    public static class CustomFieldDefinitions
    {
        public static int PersonHeaderRows = 6;
        public static int PersonHeaderColumns = 2;

        public static int TabRows = 14;
        public static int TabColumns = 2;

        public static short MaxSequenceNumber = 10;
        public static int DefaultLabelWidth = 140;
    }
}
