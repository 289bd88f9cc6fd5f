/*
 * Spinner that an app-context listener entity shows when async loading is added and hides when it
 * is removed. While active, Update spins the sprite by rotation degrees per second. The entity is
 * created on Awake and destroyed with the component.
 */
using UnityEngine;

public class AsyncWaitingPopup : MonoBehaviour, IAsyncLoadingListener, IAsyncLoadingRemovedListener {

    public Transform sprite;
    public Vector3 rotation;
    AppEntity _listener;

    void Awake() {
        _listener = Contexts.sharedInstance.app.CreateEntity();
        _listener.AddAsyncLoadingListener(this);
        _listener.AddAsyncLoadingRemovedListener(this);
        gameObject.SetActive(false);
    }

    void OnDestroy() {
        _listener.Destroy();
    }

    public void OnAsyncLoading(AppEntity entity) {
        gameObject.SetActive(true);
    }

    public void OnAsyncLoadingRemoved(AppEntity entity) {
        gameObject.SetActive(false);
    }

    void Update() {
        sprite.transform.Rotate(rotation * Time.deltaTime);
    }
}
