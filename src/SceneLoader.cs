/*
 * SceneLoader is added to a GameObject by the extension below and loads each configured scene
 * additively in its own coroutine. A finished load removes its path from _scenesToLoad; when that
 * list empties, the prioritized scenes are awaited until active, then the rest. Progress is
 * reported as the mean of all operations' progress. One frame after the last activation it calls
 * the completion callback and removes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Logging;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads every configured scene additively, prioritized scenes first, so they become active before
/// the rest, reporting progress and destroying itself when done.
/// </summary>
public class SceneLoader : MonoBehaviour
{
    SceneConfig           _sceneConfig;
    Action                _onComplete;
    Action<float>         _onProgress;
    
    readonly DesperateDevs.Logging.Logger   _logger                      = fabl.GetLogger(typeof(SceneLoader).FullName);
    readonly List<string>                   _scenesToLoad                = new(); 
    readonly List<AsyncOperation>           _allAsyncOperations          = new();
    /// <summary>
    /// Each map is filled with a null placeholder per path, then with its operation; activation
    /// removes entries as scenes finish, so an empty map means its group is done.
    /// </summary>
    readonly Dictionary<string, AsyncOperation> _prioritizedScenesToActivate = new();
    readonly Dictionary<string, AsyncOperation> _scenesToActivate            = new();

    public void LoadAndActivateAllScenes(SceneConfig sceneConfig, Action onComplete, Action<float> onProgress)
    {
        _sceneConfig = sceneConfig;
        _onComplete  = onComplete;
        _onProgress  = onProgress;
        
        // The activation step runs once every scene has loaded and waits for each to be active.
        loadAllScenesAsync(activateAllScenes);
    }
    
    void loadAllScenesAsync(Action onComplete)
    {
        if (_sceneConfig.scenePaths.Length != 0)
        {
            var onLoadComplete = new Action<string>(path =>
            {
                _scenesToLoad.Remove(path);
                if (_scenesToLoad.Count == 0) onComplete();
            });
            // false sorts before true and OrderBy is stable, so scenePaths [A, B, C] with C
            // prioritized load as C, A, B; a prioritized path missing from scenePaths is ignored.
            var tempPriorityScenes = new HashSet<string>(_sceneConfig.prioritizedScenesPaths);
            
            // Unity loads scenes one at a time in the order asked, so prioritized scenes go first.
            foreach (var path in _sceneConfig.scenePaths.OrderBy(p => !tempPriorityScenes.Contains(p)))
            {
                _scenesToLoad.Add(path);
                
                if (tempPriorityScenes.Contains(path))
                {
                    // Dictionary.Add throws on a repeated path, so scenePaths must not hold
                    // duplicates.
                    _prioritizedScenesToActivate.Add(path, null);
                    StartCoroutine(loadSceneAsync(path, _prioritizedScenesToActivate, onLoadComplete));
                }
                else
                {
                    _scenesToActivate.Add(path, null);
                    StartCoroutine(loadSceneAsync(path, _scenesToActivate, onLoadComplete));
                }
            }
        }
        else
        {
            _logger.Info("No scenes to load");
            _onProgress(1f);
            _onComplete();
        }
    }
    
    private IEnumerator loadSceneAsync(string path, Dictionary<string, AsyncOperation> scenesToActivate, Action<string> onComplete)
    {
        _logger.Debug("Load scene: " + path);
        var asyncLoad = SceneManager.LoadSceneAsync(path, LoadSceneMode.Additive);
        // Activation is not held back: Unity would stop this load at 0.9 progress until
        // allowSceneActivation is set back to true, and every load queued behind it would wait too.
        asyncLoad.allowSceneActivation = true;
        // Storing the operation lets the activation step wait on the same load.
        scenesToActivate[path] = asyncLoad;
        _allAsyncOperations.Add(asyncLoad);
        
        // The loop ends at 0.9 progress, once the scene is loaded, which may be before it is active.
        while (asyncLoad.progress < 0.9f) 
        {
            // Progress is sent every frame while any scene loads.
            onProgress(); 
            yield return null;
        }
        
        onProgress();
        _logger.Debug($"Preloaded {path}");
        onComplete(path);
    }
    
    void activateAllScenes()
    {
        // The second group starts only after every prioritized scene reports done; with no
        // prioritized scenes it starts at once.
        activateScenes(_prioritizedScenesToActivate, () => activateScenes(_scenesToActivate, onAllScenesActivated));
    }
    
    void activateScenes(Dictionary<string, AsyncOperation> scenesToActivate, Action onComplete)
    {
        if (scenesToActivate.Count != 0)
        {
            var onActivateComplete = new Action<string>(path =>
            {
                scenesToActivate.Remove(path);
                if (scenesToActivate.Count == 0) onComplete();
            });
            
            // The keys are copied because a coroutine whose operation is already done reaches its
            // removal inside StartCoroutine, editing the dictionary during this loop.
            foreach (var path in scenesToActivate.Keys.ToArray())
            {
                StartCoroutine(activateScene(path, scenesToActivate, onActivateComplete));
            }
        }
        else
        {
            onComplete();
        }
    }
    
    IEnumerator activateScene(string path, Dictionary<string, AsyncOperation> scenesToActivate, Action<string> onComplete)
    {
        _logger.Debug($"Activating scene {path}");
        var asyncOperation = scenesToActivate[path];
        asyncOperation.allowSceneActivation = true;
        
        // isDone turns true only once the scene is loaded and active.
        while (!asyncOperation.isDone)
        {
            yield return null;
        }

        onProgress();
        _logger.Debug($"Activated scene {path}");
        onComplete(path);
    }
    
    void onAllScenesActivated()
    {
        StartCoroutine(onComplete());
    }
    
    IEnumerator onComplete()
    {
        yield return null;
        _allAsyncOperations.Clear();
        _logger.Info(nameof(onAllScenesActivated));
        _onComplete();
        // Only this component is destroyed; the parent GameObject stays.
        Destroy(this);
    }
    
    void onProgress()
    {
        var totalProgress = 0f;
        foreach (var allAsyncOperation in _allAsyncOperations) totalProgress += allAsyncOperation.progress;
        // The sum is divided by the number of configured scenes, so scenes not yet started count
        // as 0: three scenes, two at 0.9 and one unstarted, report 1.8 / 3 = 0.6.
        _onProgress(totalProgress / _sceneConfig.scenePaths.Length);
    }
}

public static class SceneLoaderExtension
{
    /// <summary>
    /// Each call adds a new SceneLoader to parent, so parallel calls run independent loaders.
    /// </summary>
    public static void LoadAndActivateAllScenes(this SceneConfig sceneConfig, GameObject parent, Action onComplete, 
        Action<float> onProgress)
    {
        var sceneLoader = parent.AddComponent<SceneLoader>();
        sceneLoader.LoadAndActivateAllScenes(sceneConfig, onComplete, onProgress);
    }
}
