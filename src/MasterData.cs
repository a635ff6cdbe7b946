/*
 * Stores one row as a key-to-text map for subclass properties, so setData must run before any
 * getter.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// マスタデータ
/// </summary>
public abstract class MasterData
{
	protected Dictionary<string,string> data;

	public  virtual  void setData(string[] keys,string[] values)
	{
		data = new Dictionary<string, string> ();
		var len = keys.Length;
		for(int i = 0 ; i < len ;i++)
		{
			string key = keys [i];
			string value = values [i];
			// A repeated key keeps its last value instead of throwing.
			data[key] = value;
		}

	}
	
	public virtual string getData(string key)
	{
		return data[key];
	}
	
	
	
}
