/*
 * Exposes one news row's id, day, title and message from the MasterData map. Only Id is parsed,
 * into an int.
 */
using UnityEngine;
/// <summary>
/// News data
/// </summary>
public class NewsData : MasterData {

		public int Id
	{
		get
		{
			return int.Parse(data["id"]);
		}

	}

		public string Day
	{
		get
		{
			return data["day"];
		}
	}

		public string Title
	{
		get
		{
			return data["title"];
		}
	}

		public string Message
	{
		get
		{
			return data["message"];
		}
	}
}
