// Stand-in for the Tenjin SDK: Init and Connect complete at once; events and transactions are
// accepted and printed, one line each, unless the user opted out. Nothing is sent anywhere.
using UnityEngine;

public abstract class BaseTenjin : MonoBehaviour
{
    bool _optedOut;

    public void Init(string apiKey)
    {
        Debug.Log("[Tenjin] initialized");
    }

    public void Init(string apiKey, string sharedSecret)
    {
        Debug.Log("[Tenjin] initialized with shared secret");
    }

    public void Connect()
    {
        Debug.Log("[Tenjin] connected");
    }

    public void OptIn()
    {
        _optedOut = false;
        Debug.Log("[Tenjin] opted in");
    }

    public void OptOut()
    {
        _optedOut = true;
        Debug.Log("[Tenjin] opted out");
    }

    public void SendEvent(string eventName)
    {
        send("event " + eventName);
    }

    public void SendEvent(string eventName, string eventValue)
    {
        send("event " + eventName + " value " + eventValue);
    }

    public void Transaction(string productId, string currencyCode, int quantity, double unitPrice,
        string transactionId, string receipt, string signature)
    {
        send("transaction " + productId + " x" + quantity + " at " + unitPrice + " " + currencyCode);
    }

    void send(string what)
    {
        Debug.Log(_optedOut ? "[Tenjin] opted out, dropped " + what : "[Tenjin] " + what);
    }
}
