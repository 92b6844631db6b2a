/*
 * Builds the navigation composite item for operators. It answers only the operator composite item
 * GUID, giving the item the label "Operators" and the viewer type name from Declares. Any other id
 * returns null.
 */
using System;

using Bis.Core.Navigation;
using Bis.Configuration.Platform.Shared.Interface;

namespace Bis.Configuration.ACE.Client
{
	public class OperatorCompositeItemFactory : INviCompositeItemFactory
	{
		public OperatorCompositeItemFactory()
		{
		}

		#region INviCompositeItemFactory implementation

		INviCompositeItem INviCompositeItemFactory.Create(IServiceProvider sp, Guid id)
		{

			INviCompositeItem item = null;
			if(id == PublicDeclares.GUID_OperatorCompositeItem)
			{
				item = NviCompositeItem.DoMake(PublicDeclares.GUID_OperatorCompositeItem, "Operators", Declares.OPERATOR_COMPOSITE_VIEWER);
			}

			return item;
			
		}

		#endregion
	}
}
