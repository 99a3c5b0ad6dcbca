/*
 * Returns the component of type T already on the object and adds one only when none is found. One
 * overload works from any component's GameObject, the other from a GameObject directly.
 */
using UnityEngine;

namespace UI.Common
{
    public static class TransformExtensions
    {
        public static T GetOrAddComponent<T>(this Component child) where T : Component {
            T component = child.GetComponent<T>();
            if (component == null) {
                component = child.gameObject.AddComponent<T>();
            }

            return component;
        }

        public static T GetOrAddComponent<T>(this GameObject gobject) where T : Component {
            T component = gobject.GetComponent<T>();
            if (component == null) {
                component = gobject.AddComponent<T>();
            }

            return component;
        }
    }
}
