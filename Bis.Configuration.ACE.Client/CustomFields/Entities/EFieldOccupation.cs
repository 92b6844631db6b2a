namespace Bis.Configuration.ACE.Client.CustomFields.Entities
{
    /// <summary>
    /// Describes which place a field takes in a position's field list.
    /// </summary>
    public enum EFieldOccupation
    {
        /// <summary>
        /// The default when the place has not been decided.
        /// </summary>
        Unknown,
        FieldRoot,       		// the field occupies the root place in the field list for the a position
        FieldRange		        // the field occupies a range in the field list for the a position
    }
}
