using UnityEngine;
using System;
using System.Globalization;

/// <summary>
/// Server time and the date formats used between client and server. ServerTime is the local
/// clock moved by the offset measured at the last server sync, so it keeps running between syncs.
/// </summary>
[AddComponentMenu("Project/Global/Managers/TimeManager")]
public class TimeManager : MonoBehaviour
{
	#region const define
	public const string DATETIME_FORMAT			= "yyyy-MM-dd HH:mm:ss";
	public const string DATETIME_SHORT_FORMAT	= "yyyy-MM-dd HH:mm";
	public const string DATE_FORMAT				= "yyyy-MM-dd";
	public const string TIME_FORMAT				= "HH:mm:ss";
	public const string SHORT_DATE_FORMAT		= "MM-dd";
	public const string SHORT_DATETIME_FORMAT	= "MM-dd HH:mm";
	#endregion

	#region Member Variables
	// 서버 시간 - 로컬 시간
	private TimeSpan m_ServerTimeOffset = TimeSpan.Zero;
	#endregion

	#region Init
	public void Init()
	{
	}
	#endregion

	public DateTime ServerTime
	{
		get { return DateTime.Now + m_ServerTimeOffset; }
	}

	#region Server Sync
	/// <summary>
	/// Asks the server for its time; on success ServerTime follows it. The callback gets the reply
	/// either way.
	/// </summary>
	public void SetServerTime(Action<CommonCBData> callBack)
	{
		GL.Inst.HttpNetMgr.ServerTime(delegate(CommonCBData cbData)
		{
			ApplyServerTime(cbData);
			callBack(cbData);
		}, false);
	}

	// 앱 복귀 등에서 조용히 다시 맞춘다 (실패해도 알림 없음)
	public void SyncServerData()
	{
		GL.Inst.HttpNetMgr.ServerTime(ApplyServerTime, false);
	}

	private void ApplyServerTime(CommonCBData cbData)
	{
		// A failed request answers a plain CommonCBData.
		ServerTimeCBData serverTimeCBData = cbData as ServerTimeCBData;
		if (serverTimeCBData == null)
			return;

		m_ServerTimeOffset = serverTimeCBData.CurrServerTime - DateTime.Now;
	}
	#endregion

	#region Parse / Format
	/// <summary>
	/// "yyyy-MM-dd HH:mm:ss" to a date. An empty or unreadable text, such as
	/// "0000-00-00 00:00:00", gives DateTime.MinValue.
	/// </summary>
	public DateTime ParseExact(string dateTimeString)
	{
		DateTime result;
		if (string.IsNullOrEmpty(dateTimeString) ||
			DateTime.TryParseExact(dateTimeString, DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) == false)
		{
			return DateTime.MinValue;
		}
		return result;
	}

	/// <summary>
	/// A time of day ("HH:mm:ss" or "HH:mm") as that time on today's server date; an empty text
	/// gives today's midnight.
	/// </summary>
	public DateTime ParseExactTime(string timeString)
	{
		DateTime today = ServerTime.Date;
		TimeSpan timeOfDay;
		if (string.IsNullOrEmpty(timeString) ||
			TimeSpan.TryParse(timeString, CultureInfo.InvariantCulture, out timeOfDay) == false)
		{
			return today;
		}
		return today + timeOfDay;
	}

	public string DateTimeString(DateTime dateTime)
	{
		return dateTime.ToString(DATETIME_FORMAT, CultureInfo.InvariantCulture);
	}

	public string DateTimeShortString(DateTime dateTime)
	{
		return dateTime.ToString(DATETIME_SHORT_FORMAT, CultureInfo.InvariantCulture);
	}

	public string DateTimeToString(GLEnum.DateFormatUIType formatType, DateTime dateTime)
	{
		string format = DATETIME_FORMAT;
		switch (formatType)
		{
			case GLEnum.DateFormatUIType.Date:			format = DATE_FORMAT; break;
			case GLEnum.DateFormatUIType.Time:			format = TIME_FORMAT; break;
			case GLEnum.DateFormatUIType.DateTime:		format = DATETIME_FORMAT; break;
			case GLEnum.DateFormatUIType.ShortDate:		format = SHORT_DATE_FORMAT; break;
			case GLEnum.DateFormatUIType.ShortDateTime:	format = SHORT_DATETIME_FORMAT; break;
		}
		return dateTime.ToString(format, CultureInfo.InvariantCulture);
	}
	#endregion

	#region Remain / Progress
	// 목표 시간까지 남은 시간 (지나면 음수)
	public TimeSpan GetRemainTime(DateTime targetTime)
	{
		return targetTime - ServerTime;
	}

	/// <summary>
	/// How far a timed task started at startTime and taking reqSeconds has run, 0 to 1. A task
	/// with no required time counts as done.
	/// </summary>
	public float GetTimeProgressValue(DateTime startTime, long reqSeconds)
	{
		if (reqSeconds <= 0)
			return 1f;

		double elapsed = (ServerTime - startTime).TotalSeconds;
		return Mathf.Clamp01((float)(elapsed / reqSeconds));
	}

	public TimeSpan GetTimeSpan(long seconds)
	{
		return TimeSpan.FromSeconds(seconds);
	}
	#endregion
}
