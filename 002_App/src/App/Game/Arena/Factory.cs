/*
 * Static entry point that forwards every call to one IFactoryView. The implementation starts as
 * FactoryViewDefault and is replaced by LinkWith. Because the instance is static, every caller
 * shares it, and a LinkWith affects all calls made after it.
 */
using UnityEngine;
using System;
using App.Game.Arena.View;
using App;
using App.Game.Arena.Model;
using ConfigExtras;
using Common;
using AppModel;
namespace App.Game.Arena
{
	public class Factory
	{
		static private IFactoryView instance = new FactoryViewDefault();

		public Factory()
		{
		}

		/// <summary>
		/// The previous instance is replaced without being disposed here.
		/// </summary>
		static public void LinkWith(IFactoryView factory)
		{
			instance = factory;
		}

		static public void Init()
		{
			instance.Init();
		}

		static public void Dispose()
		{
			instance.Dispose();
		}

		static public IFrameUpdater FrameUpdater
		{
			set
			{
				instance.FrameUpdater = value;
			}
		}

		static public Transform Container
		{
			get
			{
				return instance.Container;
			}
		}

		/// <summary>
		/// Reports the runtime type of the linked implementation.
		/// </summary>
		public static string ToString()
		{
			return "FACTORY TYPE " + ((object) instance).GetType();
		}

		static public IAbilityModel CreateAbilityModel(String abilityId, Boolean active)
		{
			return instance.CreateAbilityModel(abilityId, active);
		}

		public static IBlobExtraView CreateBlobExtraView(UInt32 id)
		{
			return instance.CreateBlobExtraView(id);
		}

		/// <summary>
		/// Passes a null id, an empty name, active true and no parent, so the entity id is the type
		/// alone.
		/// </summary>
		static public IEntityView CreateWorldView(String type, BW.Types.Vector3 position, params object[] init)
		{
			return instance.CreateView(type, null, position, String.Empty, true, null, init);
		}

		/// <summary>
		/// Uses the two-component position; FactoryV1 maps its y to the world z.
		/// </summary>
		static public IEntityView CreateView(String entityId, BW.Types.Vector2 position, 
			String name = "", Boolean active = true, Transform parent = null, params object[] init)
		{
			return instance.CreateView(entityId, position, name, active, parent, init);
		}

		static public IEntityView CreateView(String type, Int32? id, BW.Types.Vector3 position, 
			String name = "", Boolean active = true, Transform parent = null, params object[] init)
		{
			return instance.CreateView(type, id, position, name, active, parent, init);
		}

		static public IEntityView CreateLocalView(String entityId, Transform parent,
			Boolean active = true, String name = "", params object[] init)
		{
			return instance.CreateLocalView(entityId, parent, active, name, init);
		}

		static public Boolean HasView(String entityId)
		{
			return instance.HasView(entityId);
		}

		static public void RemoveView(IEntityView view)
		{
			instance.RemoveView(view);
		}

	}
}
