using UnityEngine;

/// <summary>
/// Spinner shown while the app entity has AsyncLoading and hidden when it is removed.
/// </summary>
public class AsyncWaitingPopup : MonoBehaviour, IAsyncLoadingListener, IAsyncLoadingRemovedListener {

    public Transform sprite;
    public Vector3 rotation;

    void Awake() {
        var appEntity = Contexts.sharedInstance.app.CreateEntity();
        appEntity.AddAsyncLoadingListener(this);
        appEntity.AddAsyncLoadingRemovedListener(this);
        // Deactivated after registering, because listeners must exist before it is hidden and
        // never runs Awake again.
        gameObject.SetActive(false);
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
