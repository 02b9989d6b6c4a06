/*
 * Pairs a numeric value with its timestamp, stored as the day count from
 * DateTimeExtensions.DaysSinceTheEpoch.
 */
using System;
using DrameVo.Data.Extensions;

namespace DrameVo.Data
{
	public class DateTimeOffsetValue
	{
		public DateTimeOffsetValue(DateTimeOffset dateTimeOffset, double valueDouble)
		{
			DaysSinceTheEpoch = DateTimeExtensions.DaysSinceTheEpoch(dateTimeOffset);
			Value = valueDouble;
		}

		public double DaysSinceTheEpoch { get; }

		public double Value { get; }
	}
}
