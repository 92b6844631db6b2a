using System;

namespace Ixdalin.Licensing.Utility
{
	/// <summary>
	/// Utility class.
	/// </summary>
	public sealed class DateConverter
	{
		/// <summary>
		/// Base date that day counts are added to and measured from; Convert(long) and
		/// Convert(DateTime) both depend on it.
		/// </summary>
		private static readonly DateTime DATE_LIMIT;

		/// <summary>
		/// static initializer
		/// </summary>
		static DateConverter()
		{
			// The base falls at noon on 1 August 2005, so decoded dates always carry a 12:00 time
			// of day.
			DATE_LIMIT = new DateTime(2005, 8, 1, 12, 0, 0, 0);
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public DateConverter()
		{ }

		/// <summary>
		/// Creates new date from epoch + long value.
		/// </summary>
		/// <param name="date">Epoch date.</param>
		/// <returns>New date.</returns>
		public static DateTime Convert(long date)
		{
			DateTime res = DATE_LIMIT;
			double year = System.Convert.ToDouble(date);
			// A count that lands outside the DateTime range throws ArgumentOutOfRangeException.
			// For example, 2 gives 3 August 2005 12:00.
			res = res.AddDays(year);

                return (res);
            
		}

		/// <summary>
		/// Calculates days between 'date' and 01-August-2005.
		/// No Overflow Message is given and the method will return a negative number of Days.
		/// </summary>
		/// <param name="date">Epoch date.</param>
		/// <returns>Returns days as long.</returns>
		public static long Convert(DateTime date)
		{
			TimeSpan t = date - DATE_LIMIT;

			// Days truncates toward zero, so partial days are dropped. For example, 1 August 2005
			// at 11:00 gives 0, not -1, and earlier dates give negative counts.
			return t.Days;
		}

		/// <summary>
		/// Gets earlist date that will ever be encoded or decoded
		/// </summary>
		public static DateTime DateLimit
		{
			get { return DATE_LIMIT; }
		}


	}
}
