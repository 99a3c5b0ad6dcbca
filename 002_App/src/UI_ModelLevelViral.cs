/*
 * Serializable record for one invite level, filled by the viral model.
 */
using System;
using UnityEngine;

[Serializable]
public class UI_ModelLevelViral
{
    public uint level;
    public uint friendsLimit;
    public string[] rewardsDescription;
    public string smallDescription = string.Empty;
}
