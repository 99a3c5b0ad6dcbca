/*
 * Components report the base class Type under which they are registered.
 */
using UnityEngine;
using System;


public interface IRegisteredComponent
{
	Type GetRegisteredComponentBaseClassType();
}
