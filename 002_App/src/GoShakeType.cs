/*
 * Combinable shake targets. Powers of two let flags merge, so Position|Scale equals 3.
 */
using System;

[Flags]
public enum GoShakeType
{
	Position = 1,
	Scale = 2,
	Eulers = 4
}
