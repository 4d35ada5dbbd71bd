using System;
using UnityEngine;

/// <summary>
/// Shows play only when the saved level value equals 10.
/// </summary>
[Serializable]
public class level10 : MonoBehaviour
{
	public int levelReached10;

	public GameObject play;

	public GameObject on;

	public virtual void Start()
	{
		play.gameObject.active = false;
		on.gameObject.active = true;
	}

	public virtual void Update()
	{
		if (levelReached10 == 10)
		{
			play.gameObject.active = true;
			on.gameObject.active = false;
		}
		else if (levelReached10 == 0)
		{
			play.gameObject.active = false;
			on.gameObject.active = true;
		}
	}

	/// <summary>
	/// Called before Start, as UnityScript's Main is, so the saved value is loaded when the lock starts.
	/// </summary>
	public virtual void Main()
	{
		levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
	}
}
