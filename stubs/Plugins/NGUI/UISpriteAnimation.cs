// Working replacement for NGUI's UISpriteAnimation (not NGUI): the game only names the type; the
// frame cycling of the sprite is art and is not modelled.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
}
