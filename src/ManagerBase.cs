/*
 * Gives each manager type a lazily found singleton. Instance searches the scene, caches what it
 * finds, and searches again on every access while none exists.
 */
using UnityEngine;

public abstract class ManagerBase<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = (T)FindObjectOfType (typeof(T));

				if (instance == null) {
					Debug.LogError (typeof(T) + "is nothing");
				}
			}

			return instance;
		}
	}


	public abstract void Init ();

	public abstract void InitFinished ();
}
