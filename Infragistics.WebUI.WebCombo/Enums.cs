namespace Infragistics.WebUI.WebCombo
{
	/// <summary>
	/// Type-ahead modes of the combo's edit box.
	/// </summary>
	public enum TypeAhead
	{
		NotSet,
		Suggest,
		Extended
	}

	/// <summary>
	/// How the dropdown rows reach the browser: all at once, or added as they are fetched.
	/// </summary>
	public enum ComboLoadOnDemandType
	{
		Synchronous,
		Accumulative
	}

	/// <summary>
	/// Expand effects of the dropdown.
	/// </summary>
	public enum ExpandEffectType
	{
		NotSet
	}
}
