/*
 * Dialog button identifiers, all negative: Positive -1, Negative -2, Neutral -3.
 */
using App;
using System;
using UnityEngine;
using Random = System.Random;


public enum DialogInterface
{
	Positive = -1,
	Negative = -2,
	Neutral = -3
}
