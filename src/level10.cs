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
	/// Main is not called by Unity itself, so the saved value is loaded only on an explicit call.
	/// </summary>
	public virtual void Main()
	{
		levelReached10 = PlayerPrefs.GetInt("SavedLevel10");
	}
}
