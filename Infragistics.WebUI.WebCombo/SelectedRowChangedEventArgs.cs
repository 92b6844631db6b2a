namespace Infragistics.WebUI.WebCombo
{
    using System;
	/// <summary>
	/// Provides data for the SelectedRowChanged event of WebCombo. 
	/// 
	/// You can obtain Row and Cell objects which are being selected with this event args object.
	/// </summary>
	public class SelectedRowChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Both fields are set once by the internal constructor and never change afterwards.
		/// </summary>
		private	Infragistics.WebUI.UltraWebGrid.UltraGridRow	_row;
		private	Infragistics.WebUI.UltraWebGrid.UltraGridCell	_cell;

		/// <summary>
		/// Gets the row object that is selected
		/// </summary>
        public Infragistics.WebUI.UltraWebGrid.UltraGridRow Row { get { return _row; } }

		/// <summary>
		/// Gets the cell that is selected
		/// </summary>
        public Infragistics.WebUI.UltraWebGrid.UltraGridCell Cell { get { return _cell; } }

		/// <summary>
		/// Internal, so only the combo raises this event; the values it passes are returned
		/// unchanged.
		/// </summary>
		internal SelectedRowChangedEventArgs(Infragistics.WebUI.UltraWebGrid.UltraGridRow row, Infragistics.WebUI.UltraWebGrid.UltraGridCell cell)
		{
			_row	= row;
			_cell	= cell;
		}
	}
}
