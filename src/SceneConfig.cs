/*
 * Asset listing scene paths, prioritized scene paths and a search folder, plus a priority and an
 * asset label constant.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "GameKit/Configs/Scene Config")]
[System.Serializable]
public class SceneConfig : ScriptableObject
{
    public const string ASSET_LABEL = "GameKit.SceneConfig";

    public int priority;
    public string[] prioritizedScenesPaths;
    public string[] scenePaths;
    public string sceneSearchPath = "Assets/Scenes/Preloaded";
}
