/*
 * Overlay hidden on Awake and activated by the first error event from the app context, after which
 * nothing here hides it again. Its listener entity is destroyed along with the component.
 */
using Entitas;
using UnityEngine;

public class ErrorOverlay : MonoBehaviour, IErrorListener {

    public FlexibleText subtitle;
    AppEntity _listener;

    void Awake() {
        _listener = Contexts.sharedInstance.app.CreateEntity();
        _listener.AddErrorListener(this);
        gameObject.SetActive(false);
    }

    void OnDestroy() {
        _listener.Destroy();
    }

    public void OnError(AppEntity entity, string value) {

        if (!gameObject.activeSelf) {
            gameObject.SetActive(true);
        }
    }
}
