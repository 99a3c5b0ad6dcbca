/*
 * Settable social network user record: name, id and a Unity Texture2D image.
 */
using UnityEngine;

namespace App.Net
{
    public interface ISocialNetworkUser
    {
        string     Name { get; set; }

        string     Id { get; set; }

        Texture2D  Image { get; set; }
    }
}
