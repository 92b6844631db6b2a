/*
 * Supplies the assembly-qualified viewer type name for the operators composite item.
 */
namespace Bis.Configuration.ACE.Client
{
	public class Declares
	{
		public const string OPERATOR_COMPOSITE_VIEWER = "Bis.Configuration.ACE.Client.CompositeOperatorViewer, JalraVio.BIS.Configuration.ACE.Client.Plugin";
	}
}
