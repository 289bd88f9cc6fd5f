using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Asset Config")]
[System.Serializable]
public class AssetConfig : ScriptableObject {
    /// <summary>
    /// Label used to find this config asset.
    /// </summary>
    public const string ASSET_LABEL = "GameKit.AssetConfig";

    public Object[] objects;

    /// Option to search the assetSearchPath for additional objects
    public string assetSearchPath = "Assets/ManagedAssets"; // must be related to the project's "Assets" Folder
}
