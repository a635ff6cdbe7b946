/*
 * Reads one login bonus row from the string map that MasterData.setData fills, parsing the text
 * again on every property read. Kind and Value each return a new array, filled from the numbered
 * keys kind1 to kind7 and value1 to value7.
 */
using System;
using UnityEngine;

public class LoginBonusData : MasterData
{
	public int Id {
		get {
			// int.Parse throws FormatException on non-numeric text, and a missing key throws
			// KeyNotFoundException.
			return int.Parse (data["id"]);
		}
	}

	public DateTime StartDate {
		get {
			// TryParse always overwrites this starting value through its out parameter, so only
			// the else branch decides the fallback.
			var dt = DateTime.Now;
			if (DateTime.TryParse (data["startDate"], out dt))
			{
			}else {
				Debug.LogError("日付設定ミス" + data["startDate"]);
				// TryParse has set MinValue on failure, so the current time is put back.
				dt = DateTime.Now;
			}
			return  dt;
		}
	}

	public DateTime EndDate {
		get {
			var dt = DateTime.Now;
			if (DateTime.TryParse (data["endDate"], out dt))
			{
			}else {
				Debug.LogError("日付設定ミス" + data["endDate"]);
				// TryParse has set MinValue on failure, so the current time is put back.
				dt = DateTime.Now;
			}
			return  dt;
		}
	}

	public LoginBonusType[] Kind {
		get {
			// The array length comes from LOGIN_BONUS_COUNT, but only indices 0 to 6 are written.
			// A value below 7 throws IndexOutOfRangeException, and a larger one leaves the extra
			// slots at enum value 0.
			LoginBonusType[] kinds = new LoginBonusType[CommonConst.LOGIN_BONUS_COUNT];
			kinds [0] = (LoginBonusType)int.Parse (data["kind1"]);
			kinds [1] = (LoginBonusType)int.Parse (data["kind2"]);
			kinds [2] = (LoginBonusType)int.Parse (data["kind3"]);
			kinds [3] = (LoginBonusType)int.Parse (data["kind4"]);
			kinds [4] = (LoginBonusType)int.Parse (data["kind5"]);
			kinds [5] = (LoginBonusType)int.Parse (data["kind6"]);
			kinds [6] = (LoginBonusType)int.Parse (data["kind7"]);
			return kinds;
		}
	}

	public int[] Value {
		get {
			// Uses the same seven-slot layout as Kind.
			int[] values = new int[CommonConst.LOGIN_BONUS_COUNT];
			values [0] = int.Parse (data["value1"]);
			values [1] = int.Parse (data["value2"]);
			values [2] = int.Parse (data["value3"]);
			values [3] = int.Parse (data["value4"]);
			values [4] = int.Parse (data["value5"]);
			values [5] = int.Parse (data["value6"]);
			values [6] = int.Parse (data["value7"]);
			return values;
		}
	}
}
