/*
 * Turns one touch into a virtual joystick: Update claims a finger, JoystickKimildat turns its
 * position into the vector sonuc, and OnGUI draws the knob at joystickGorunumRect. Touches arrive
 * with a bottom-left origin while the rects use GUI coordinates with a top-left origin, so every
 * touch y is flipped as Screen.height minus y before use.
 */
using System;
using UnityEngine;

[Serializable]
public class Joystick : MonoBehaviour
{
	public Texture2D joystickTexture;

	public int joystickEbat = 128;

	public int hareketAlaniYaricap = 128;

	public HareketModu hareketEkseni;

	public bool dinamikKonumlandir;

	public int solBoslukPixel = -1;

	public int asagiBoslukPixel = -1;

	public float solBoslukYuzde = 15f;

	public float asagiBoslukYuzde = 15f;

	private Rect joystickRect;

	private Rect joystickGorunumRect;

	private Vector2 merkezNoktasi;

	private float gorunurluk = 1f;

	private int parmakId = -1;

	[HideInInspector]
	public Vector2 sonuc = Vector2.zero;

	public virtual void Start()
	{
		if (!dinamikKonumlandir)
		{
			if (solBoslukPixel < 0 || asagiBoslukPixel < 0)
			{
				// Margins default to percentages of the screen: at 1280x720 with 15%, left is 192
				// and bottom 108, so the pad's GUI y is 720 - 108 - 128 = 484.
				solBoslukPixel = (int)(Screen.width * solBoslukYuzde / 100f);
				asagiBoslukPixel = (int)(Screen.height * asagiBoslukYuzde / 100f);
			}

			joystickRect = new Rect(solBoslukPixel, Screen.height - asagiBoslukPixel - joystickEbat, joystickEbat, joystickEbat);
			joystickGorunumRect = joystickRect;
			merkezNoktasi = new Vector2(joystickRect.x + (joystickEbat / 2), joystickRect.y + (joystickEbat / 2));
		}
		else
		{
			// Dynamic mode starts hidden, with no pad until a qualifying touch places one.
			gorunurluk = 0f;
			joystickGorunumRect = default(Rect);
		}
	}

	public virtual void Update()
	{
		var parmakBulundu = false;
		var i = 0;
		var touches = Input.touches;
		var count = touches.Length;
		while (i < count)
		{
			if (parmakId == -1)
			{
				if (touches[i].phase == TouchPhase.Began)
				{
					if (!dinamikKonumlandir)
					{
						if (joystickRect.Contains(new Vector2(touches[i].position.x, Screen.height - touches[i].position.y)))
						{
							parmakId = touches[i].fingerId;
							JoystickKimildat(touches[i].position);
							parmakBulundu = true;
						}
					}
					else if (JoystickOlusturulsunMu(new Vector2(touches[i].position.x, Screen.height - touches[i].position.y)))
					{
						parmakId = touches[i].fingerId;
						parmakBulundu = true;
						// The pad is centred on the touch, so merkezNoktasi is the touch point
						// itself in GUI coordinates.
						joystickRect = new Rect(touches[i].position.x - (joystickEbat / 2), Screen.height - touches[i].position.y - (joystickEbat / 2), joystickEbat, joystickEbat);
						joystickGorunumRect = joystickRect;
						merkezNoktasi = new Vector2(touches[i].position.x, joystickRect.y + (joystickEbat / 2));
					}
				}
			}
			else if (parmakId == touches[i].fingerId)
			{
				parmakBulundu = true;
				// Only Moved updates the knob; a finger resting in place keeps the last sonuc.
				if (touches[i].phase == TouchPhase.Moved)
				{
					JoystickKimildat(touches[i].position);
				}
			}

			i++;
		}

		if (!parmakBulundu)
		{
			parmakId = -1;
			sonuc = Vector2.zero;
			joystickGorunumRect = joystickRect;
			if (dinamikKonumlandir)
			{
				// With no tracked finger the dynamic pad fades at 5 alpha per second, going from
				// full to hidden in 0.2 seconds.
				gorunurluk -= Time.deltaTime * 5f;
				if (gorunurluk < 0)
				{
					gorunurluk = 0f;
				}
			}
		}
		else
		{
			if (dinamikKonumlandir)
			{
				gorunurluk += Time.deltaTime * 5f;
				if (gorunurluk > 1)
				{
					gorunurluk = 1f;
				}
			}
		}
	}

	public virtual void JoystickKimildat(Vector2 pozisyon)
	{
		if (hareketEkseni == HareketModu.SadeceX)
		{
			pozisyon.y = merkezNoktasi.y;
		}
		else
		{
			pozisyon.y = Screen.height - pozisyon.y;
		}

		if (hareketEkseni == HareketModu.SadeceY)
		{
			pozisyon.x = merkezNoktasi.x;
		}

		// Positions beyond the radius are pulled back onto its edge: with centre (256,548) and
		// radius 128, a touch at (448,548) clamps to (384,548) and gives sonuc (1,0).
		if (!(Vector2.Distance(pozisyon, merkezNoktasi) <= hareketAlaniYaricap))
		{
			var yon = (pozisyon - merkezNoktasi).normalized;
			pozisyon = merkezNoktasi + (yon * hareketAlaniYaricap);
		}

		joystickGorunumRect.x = pozisyon.x - (joystickEbat / 2);
		joystickGorunumRect.y = pozisyon.y - (joystickEbat / 2);
		// Y is negated so that dragging up gives a positive sonuc.y.
		sonuc = new Vector2((pozisyon.x - merkezNoktasi.x) / hareketAlaniYaricap, -(pozisyon.y - merkezNoktasi.y) / hareketAlaniYaricap);
	}

	public virtual bool JoystickOlusturulsunMu(Vector2 pozisyon)
	{
		return !(pozisyon.x <= Screen.width / 2);
	}

	public virtual void OnGUI()
	{
		var color = GUI.color;
		color.a = gorunurluk;
		GUI.color = color;
		GUI.DrawTexture(joystickGorunumRect, joystickTexture);
		color = GUI.color;
		// Alpha is set back to 1 so GUI drawn after this is not faded.
		color.a = 1f;
		GUI.color = color;
	}
}
