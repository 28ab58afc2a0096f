/*
 * Formats a date as day, English three-letter month and year, e.g. 01-Jun-2010.
 */
using System;
using System.Globalization;

namespace Bralerio.Shared;

public static class DateLibrary
{
	public static string ConvertDateToInternational(DateTime date)
	{
		return date.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
	}
}
