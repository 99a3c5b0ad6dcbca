/*
 * Holds Unity-serialized network settings: server definitions, reconnect, connection-check and
 * login timing values, the gizmo endpoint, a password and a PEM public key. Most are read through
 * getter-only properties, while ServerEntryFromPlayerPrefs and the public key field can also be
 * written. ServerEntries turns the server list into entries for the servers that are usable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace App.Net
{
    [Serializable]
    public class NetConfig
    {
        /// <summary>
        /// HideInInspector keeps the value serialized but out of the inspector, and there is no
        /// setter, so it changes only through the stored asset data.
        /// </summary>
        [HideInInspector]
        [SerializeField]
        private bool serverEntryAutoSelect;

        [SerializeField]
        private bool serverEntryFromPlayerPrefs;

        [SerializeField]
        private string gizmoUrl = "gizmo-fe.staging.example:8080";

        [SerializeField]
        private List<NetServerConfig> servers = new List<NetServerConfig>();

        [SerializeField]
        private float connectionLostPeriodRelogging = 10F;

        [SerializeField]
        private float connectionLostPeriodCheck = 4F;

        /// <summary>
        /// Exposed as ReconnectAttemptMax, a different name from the field.
        /// </summary>
        [SerializeField]
        private int serverReconnectAttemptsMax = 10;

        [SerializeField]
        private float serverReconnectPeriod = 10F;

        [SerializeField]
        private float checkInternetReachablePeriod = 1F;

        [SerializeField]
        private float loginMaxTime = 10F;

        [SerializeField]
        private float reconnectingTotalMaxTime = 60F;

        [HideInInspector]
        [SerializeField]
        private string password = "<PASSWORD>";

        /// <summary>
        /// Unlike the other settings this is a public field, so code can replace it; the lines are
        /// joined with CRLF so the string forms a complete PEM block.
        /// </summary>
        [HideInInspector]
        [TextArea(2, 20)]
        public string publicKey =
            "-----BEGIN PUBLIC KEY-----\r\n"
          + "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAxYn1AUWPb9G4gFic5pUG\r\n"
          + "tKo+OX2bbc29ElSBxRg9CbtWy9yjtQX/Z1BlM/Di3vJSjO+6FCbr9m5uJV0noQFb\r\n"
          + "5bl0y/EhiW6m8XwcM9XJoX0HgvlMTADeAOC+7oUcK6gLPxtQF0ZflQ9qKmg+DtWc\r\n"
          + "f5LxIP5E/kbDo57NG7uvmKZLF9qqNEgEENRtflkE3qR9PIHkZNk2P92HiZ3UdGD/\r\n"
          + "4+1203eb4eaBX8Ogfnf0ScZvj8RwD7UUrBsIG+f4Gji8YIliib0NJGVr+SWgnFvY\r\n"
          + "uZR4avnJ3rMzQoPE/1gN8iw7Taq2QRq1f/Y+mnVoC8Tjh4ls8dxgS+ilaFjx551D\r\n"
          + "BQIDAQAB\r\n"
          + "-----END PUBLIC KEY-----";

        #region Field

        /// <summary>
        /// NonSerialized keeps these out of saved data, so they start as null and zero after every
        /// load.
        /// </summary>
        [NonSerialized]
        private string ipv4;

        [NonSerialized]
        private int ipv4Port;

        #endregion Field

        #region Property

        public string GizmoUrl { get => gizmoUrl; }

        public bool ServerEntryAutoSelect { get => serverEntryAutoSelect; }

        public bool ServerEntryFromPlayerPrefs
        {
            get => serverEntryFromPlayerPrefs;
            set => serverEntryFromPlayerPrefs = value;
        }

        public int ReconnectAttemptMax { get => serverReconnectAttemptsMax; }

        public float ReconnectPeriod { get => serverReconnectPeriod; }

        public float ConnectionLostPeriodCheck { get => connectionLostPeriodCheck; }

        public float ConnectionLostPeriodRelogging { get => connectionLostPeriodRelogging; }

        public float LoginMaxTime { get => loginMaxTime; }

        public float ReconnectingTotalMaxTime { get => reconnectingTotalMaxTime; }

        public float CheckInternetReachablePeriod { get => checkInternetReachablePeriod; }

        /// <summary>
        /// Returns the live list, so changes made by callers alter this configuration.
        /// </summary>
        public List<NetServerConfig> Servers { get => servers; }

        public string Password { get => password; }

        /// <summary>
        /// Builds a new list on every read, so each read allocates and callers may modify the
        /// result without affecting the config. A server must be both Actual and IsValid to appear.
        /// An empty or fully filtered server list gives an empty list, never null.
        /// </summary>
        public List<NetServerEntry> ServerEntries
        {
            get
            {
                List<NetServerEntry> result = new List<NetServerEntry>();
                foreach (var server in servers)
                {
                    if (server.Actual && server.IsValid)
                    {
                        result.Add(new NetServerEntry(server));
                    }
                }
                return result;
            }
        }

        #endregion Property
    }
}
