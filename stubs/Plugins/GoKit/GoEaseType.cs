// Working replacement for GoKit's GoEaseType (not GoKit): the easing curves a tween can follow,
// those of GoKit's set that the game uses.
public enum GoEaseType
{
	Linear,
	SineIn, SineOut, SineInOut,
	QuadIn, QuadOut, QuadInOut,
	CubicIn,
	QuintIn, QuintOut,
	CircIn, CircOut,
	ElasticOut,
	Punch,
	BackOut
}
