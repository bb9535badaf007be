/*
 * Holds one asynchronous asset-bundle load: its request, bundle, asset name, path, resource type
 * and completion callback.
 */
using System;
using UnityEngine;

// 资源加载完成之后的处理回调
public class RequestInfo
{
    public AssetBundleRequest mRequest;
    public System.Action<UnityEngine.Object> mFunAsynCallback;
    public EResType mResType;
    public string mAssetName;
    public string mPath;
    public AssetBundle mAssetBundle;
}
