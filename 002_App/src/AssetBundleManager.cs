using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.Networking;
using UnityEngine.Serialization;

public class AssetBundleManager: SingletonMonoBehavior<AssetBundleManager>
{
    public AssetBundleManager()
    {
    }

    private static string AssetBundleStreamingPath(string name)
    {
        string prefix = "file:";
        string platformSuffix = string.Empty;

#if UNITY_ANDROID && !UNITY_EDITOR
        // [Android only]
        prefix = string.Empty;
        platformSuffix = "Android";
#endif// UNITY_ANDROID

        var assetBundleUrl = prefix + Application.streamingAssetsPath + Path.DirectorySeparatorChar + "AssetBundles" + Path.DirectorySeparatorChar + platformSuffix + Path.DirectorySeparatorChar + name;

        return assetBundleUrl;
    }

    private static AssetBundleYield LoadBundle(string assetBundleName, uint version = 0, uint crc = 0)
    {
		string assetBundleUrl = AssetBundleStreamingPath(assetBundleName);
        UnityWebRequest webRequest = UnityWebRequest.GetAssetBundle(assetBundleUrl, version, crc);

        return new AssetBundleYield(webRequest);
    }

    private IEnumerator Start()
    {
        AssetBundleYield request = LoadBundle("appconfigs");

        yield return request;

        if (request.CompletedSuccess)
        {
            var objects = request.Bundle.LoadAllAssets<TextAsset>();
            foreach (var textAsset in objects)
            {
                Debug.Log(textAsset.name + " : " + textAsset.bytes.Length);
            }

            request.Bundle.Unload(true);
        }
        else
        {
            Debug.Log("[AssetBundleManager] load is not completed " + request);
        }

        request.Dispose();
    }
}

public class AssetBundleYield: CustomYieldInstruction, System.IDisposable
{
    private UnityWebRequest request;
    private AsyncOperation async;

    public AssetBundleYield(UnityWebRequest request)
    {
        this.request = request;
        this.async = request.Send();
    }

    public bool CompletedSuccess
    {
        get
        {
            return string.IsNullOrEmpty(Error) && async.isDone && Bundle != null;
        }
    }

    public AssetBundle Bundle
    {
        get
        {
            return request != null ? (((DownloadHandlerAssetBundle)request.downloadHandler).assetBundle) : null;
        }
    }

    public string Error
    {
        get
        {
            return request.error;
        }
    }

    public override bool keepWaiting
    {
        get
        {
            return !async.isDone;
        }
    }

    public void Dispose()
    {
        if (request != null)
            request.Dispose();

        request = null;
    }
}
