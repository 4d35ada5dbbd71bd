using System;
using UnityEngine;

/// <summary>
/// Shows play only when saved level value equals 3, otherwise keeps on shown.
/// </summary>
[Serializable]
public class deneme : MonoBehaviour
{
	public int levelReached3;

	public GameObject play;

	public GameObject on;

	public virtual void Start()
	{
		play.gameObject.active = false;
		on.gameObject.active = true;
	}

	public virtual void Update()
	{
		if (levelReached3 == 3)
		{
			play.gameObject.active = true;
			on.gameObject.active = false;
		}
		else if (levelReached3 == 0)
		{
			play.gameObject.active = false;
			on.gameObject.active = true;
		}
	}

	/// <summary>
	/// Called before Start, as UnityScript's Main is, so levelReached3 is loaded when the lock starts.
	/// </summary>
	public virtual void Main()
	{
		levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
	}
}
