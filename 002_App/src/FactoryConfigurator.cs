/*
 * A ScriptableSingleton asset holding the pooled view configs, the Resources path prefix and the
 * pool scale. FactoryV1 reads all three in Prepare and Init. The path is joined directly to each
 * prefabPath, so it needs its trailing slash.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class FactoryConfigurator : ScriptableSingleton<FactoryConfigurator>
{
	[SerializeField]
	private List<App.Game.Arena.FactoryEntityViewConfig> configs;

	[TooltipAttribute("Path in Resources folder")]
	[SerializeField]
	private String resourcePath = "App/Game/Arena/Prefabs/";
	[TooltipAttribute("Global scale pool")]
	[HideInInspector]
	[SerializeField]
	private Int32 scale = 2;

	public Int32 Scale
	{
		get
		{
			return scale;
		}
	}

	public List<App.Game.Arena.FactoryEntityViewConfig> Configs
	{
		get
		{
			return configs;
		}
	}

	public String ResourcePath
	{
		get
		{
			return resourcePath;
		}
	}
}
