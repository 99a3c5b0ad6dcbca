using System;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
    [Serializable]
    public class AppBuildConfigList
    {
        /// <summary>
        /// Defaults to "production" when the serialized data leaves it unset.
        /// </summary>
        [SerializeField] string current = "production";

        [SerializeField] List<AppBuildConfig> list = new List<AppBuildConfig>();

        public string Current { get { return current; } set { current = value; } }

        public List<AppBuildConfig> List
        {
            get {
                return list;
            }
        }

        /// <summary>
        /// Returns the first config whose Id matches, or null when none does; duplicate ids are not
        /// detected.
        /// </summary>
        public AppBuildConfig this[string id] { get { return List.Find(f => f.Id == id); } }
    }

    [Serializable]
    public class AppBuildConfig
    {
        [SerializeField]
        string id;

        [SerializeField]
        string[] actualServers;

        public string Id { get { return id; } }

        /// <summary>
        /// May be null if the serialized data leaves it unset.
        /// </summary>
        public string[] ActualServers { get { return actualServers; } }
    }
}
