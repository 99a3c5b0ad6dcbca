/*
 * Enums for how an audio item picks among its sub-items, and whether each sub-item is a clip or an
 * item.
 */
using System;
using UnityEngine;

public enum AudioPickSubItemMode
{
    Disabled,
    Random,
    RandomNotSameTwice,
    Sequence,
    SequenceWithRandomStart,
    AllSimultaneously,
    TwoSimultaneously,
    StartLoopSequenceWithFirst,
    RandomNotSameTwiceOddsEvens
}

public enum AudioSubItemType
{
    Clip,
    Item
}
