/*
 * Turns transfer sizes, durations, timestamps and speeds into short display strings. Spans are
 * truncated rather than rounded, and each helper returns null or a placeholder when there is
 * nothing meaningful to show.
 */
using System;
using System.Collections.Generic;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Transfers;

public static class TransferFormat
{
	public static string Bytes(long bytes)
	{
		string[] units = new string[5] { "B", "KB", "MB", "GB", "TB" };
		double size = bytes;
		int index = 0;
		// Uses decimal steps of 1000 and stops at TB. For example, 1,536,000 becomes 1.54 MB, and
		// values beyond TB stay in TB.
		while (size >= 1000.0 && index < units.Length - 1)
		{
			size /= 1000.0;
			index++;
		}
		// Values under 1000, including negatives, print as whole bytes, such as "999 B".
		if (index == 0)
		{
			return $"{bytes} B";
		}
		return $"{size:0.00} {units[index]}";
	}

	public static string FileSummary(int fileCount, long totalBytes)
	{
		string amount = Bytes(totalBytes);
		if (fileCount <= 0)
		{
			return amount;
		}
		string noun = ((fileCount == 1) ? "file" : "files");
		return $"{fileCount} {noun} · {amount}";
	}

	/// <summary>
	/// A null, zero or negative count returns null. Larger counts are truncated to the largest
	/// unit, so 3725 s is 62 minutes, which gives "1h 2m remaining".
	/// </summary>
	public static string TimeRemaining(int? seconds)
	{
		if (seconds.HasValue)
		{
			int s = seconds.GetValueOrDefault();
			if (s > 0)
			{
				if (s < 60)
				{
					return $"{s}s remaining";
				}
				int minutes = s / 60;
				if (minutes < 60)
				{
					return $"{minutes}m remaining";
				}
				int hours = minutes / 60;
				int remainder = minutes % 60;
				if (remainder <= 0)
				{
					return $"{hours}h remaining";
				}
				return $"{hours}h {remainder}m remaining";
			}
		}
		return null;
	}

	public static string InFlightMeta(double? fraction, string timing)
	{
		List<string> parts = new List<string>(2);
		if (fraction.HasValue)
		{
			double value = fraction.GetValueOrDefault();
			// The percentage is truncated, so 0.456 shows as "45%". With neither value present,
			// the result is an empty string.
			parts.Add($"{(int)(value * 100.0)}%");
		}
		if (timing != null)
		{
			parts.Add(timing);
		}
		return string.Join(" · ", parts);
	}

	public static string CompletedRelative(DateTimeOffset? finishedAt, DateTimeOffset now)
	{
		DateTimeOffset date;
		if (!finishedAt.HasValue)
		{
			return "Completed";
		}
		date = finishedAt.GetValueOrDefault();
		return "Completed " + Relative(date, now);
	}

	public static string Relative(DateTimeOffset from, DateTimeOffset now)
	{
		TimeSpan delta = now - from;
		// A future timestamp is clamped to zero, so it reads "just now".
		if (delta < TimeSpan.Zero)
		{
			delta = TimeSpan.Zero;
		}
		if (delta.TotalSeconds < 60.0)
		{
			return "just now";
		}
		return Duration(delta) + " ago";
	}

	public static string NextTry(DateTimeOffset? nextAttemptAt, DateTimeOffset now)
	{
		DateTimeOffset date;
		// Returns null when no attempt is scheduled, or when it is less than a minute away or
		// already past.
		if (!nextAttemptAt.HasValue || !((date = nextAttemptAt.GetValueOrDefault()) - now >= TimeSpan.FromMinutes(1.0)))
		{
			return null;
		}
		return "Next try in " + Duration(date - now);
	}

	/// <summary>
	/// Picks the largest unit the span fills. Months count as 30 days and years as 365, so 45 days
	/// gives "1 month" and 29 days gives "4 weeks".
	/// </summary>
	private static string Duration(TimeSpan delta)
	{
		if (delta.TotalMinutes < 60.0)
		{
			int minutes = (int)delta.TotalMinutes;
			return $"{minutes} {((minutes == 1) ? "minute" : "minutes")}";
		}
		if (delta.TotalHours < 24.0)
		{
			int hours = (int)delta.TotalHours;
			return $"{hours} {((hours == 1) ? "hour" : "hours")}";
		}
		if (delta.TotalDays < 7.0)
		{
			int days = (int)delta.TotalDays;
			return $"{days} {((days == 1) ? "day" : "days")}";
		}
		if (delta.TotalDays < 30.0)
		{
			int weeks = (int)(delta.TotalDays / 7.0);
			return $"{weeks} {((weeks == 1) ? "week" : "weeks")}";
		}
		if (delta.TotalDays < 365.0)
		{
			int months = (int)(delta.TotalDays / 30.0);
			return $"{months} {((months == 1) ? "month" : "months")}";
		}
		int years = (int)(delta.TotalDays / 365.0);
		return $"{years} {((years == 1) ? "year" : "years")}";
	}

	public static string Mbps(double? value)
	{
		if (!value.HasValue)
		{
			return "— Mb/s";
		}
		double measured = value.GetValueOrDefault();
		// Zero and negative speeds show the dash placeholder. Speeds under 10 keep one decimal,
		// such as 7.3, while larger ones round to whole numbers.
		if (!(measured <= 0.0))
		{
			if (!(measured < 10.0))
			{
				return $"{(int)Math.Round(measured)} Mb/s";
			}
			return $"{measured:0.0} Mb/s";
		}
		return "— Mb/s";
	}

	/// <summary>
	/// With no limit or a disabled one, the detected speed is returned if positive. A fixed limit
	/// is returned when positive.
	/// </summary>
	public static double? EffectiveMbps(JobBandwidthLimit limit, double detected)
	{
		if (limit == null || !limit.Enabled)
		{
			if (!(detected > 0.0))
			{
				return null;
			}
			return detected;
		}
		if (limit.UseFixedLimit)
		{
			if (!(limit.FixedMegabitLimit > 0.0))
			{
				return null;
			}
			return limit.FixedMegabitLimit;
		}
		// PercentageLimit multiplies the detected speed directly, so 0.5 with 80 detected gives
		// 40. A missing or non-positive percentage counts as 1.0.
		double percent = ((!(limit.PercentageLimit > 0.0)) ? 1.0 : limit.PercentageLimit);
		double effective = detected * percent;
		if (!(effective > 0.0))
		{
			return null;
		}
		return effective;
	}
}
