using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// String helpers shared by the UI: NGUI colour tags, counts, times and the format-code splitter.
/// </summary>
public static class StringUtil
{
	/// <summary>
	/// Splits on commas, but a "quoted" token keeps its commas and its quotes.
	/// "\"a,b\",12" gives ["\"a,b\"", "12"].
	/// </summary>
	public static string[] CommaStringSplit(string source)
	{
		List<string> tokens = new List<string>();
		if (string.IsNullOrEmpty(source))
			return tokens.ToArray();

		StringBuilder token = new StringBuilder();
		bool inQuote = false;
		foreach (char c in source)
		{
			if (c == '"')
				inQuote = !inQuote;

			if (c == ',' && !inQuote)
			{
				tokens.Add(token.ToString().Trim());
				token.Length = 0;
				continue;
			}
			token.Append(c);
		}
		tokens.Add(token.ToString().Trim());

		return tokens.ToArray();
	}

	/// <summary>
	/// Text between the first left and the next right after it; empty when either is missing.
	/// </summary>
	public static string GetPartString(string source, string left, string right)
	{
		if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(left) || string.IsNullOrEmpty(right))
			return string.Empty;

		int start = source.IndexOf(left, StringComparison.Ordinal);
		if (start < 0)
			return string.Empty;

		start += left.Length;
		int end = source.IndexOf(right, start, StringComparison.Ordinal);
		if (end < 0)
			return string.Empty;

		return source.Substring(start, end - start);
	}

	// NGUI 컬러 태그 "[rrggbb]" ~ "[-]"
	public static string NGUIColorStartSimbol(Color color)
	{
		Color32 color32 = color;
		return string.Format("[{0:x2}{1:x2}{2:x2}]", color32.r, color32.g, color32.b);
	}

	public static string NGUIColorEndSimbol()
	{
		return "[-]";
	}

	/// <summary>
	/// Count with thousands separators, its size capped at max: a count past the cap shows the cap
	/// and a "+". Negative counts keep their sign (999999, -1234 gives "-1,234").
	/// </summary>
	public static string GetCountString(long max, long count)
	{
		long absCount = Math.Abs(count);
		string countString = Math.Min(absCount, max).ToString("#,##0");

		if (count < 0)
			countString = "-" + countString;
		if (absCount > max)
			countString += "+";

		return countString;
	}

	/// <summary>
	/// Remaining time as hours:minutes:seconds; hours run past 24 (a day and a half is 36:00:00).
	/// Negative time shows 00:00:00.
	/// </summary>
	public static string GetBuildTimeString(TimeSpan time)
	{
		if (time.Ticks < 0)
			time = TimeSpan.Zero;

		return string.Format("{0:00}:{1:00}:{2:00}", (long)time.TotalHours, time.Minutes, time.Seconds);
	}

	// 입력 문자열 체크 (닉네임 등)
	public static bool InputStringValidate(string inputText)
	{
		return GL.InputStringValidate(inputText);
	}
}
