/*
 * Labels a feature as numeric or boolean: Number is 0, Boolean is 1.
 */
namespace Bis.Configuration.ACE.Client
{
	internal enum EnumFeatureStyle : int {
		Number,
		Boolean
	}
}
