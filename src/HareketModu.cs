/*
 * Declares three enum values, XveY, SadeceX and SadeceY, numbered 0 to 2.
 */
using UnityEngine;

public enum HareketModu{XveY = 0, SadeceX, SadeceY};
