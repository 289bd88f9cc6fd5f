/*
 * Pulls the signature out of a purchase receipt whose Payload field holds a second JSON string, so
 * the receipt is deserialized twice.
 */
using System;
using DesperateDevs.Logging;
using Newtonsoft.Json;
using UnityEngine;

public class GooglePurchaseData {

    public readonly string signature;

    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(GooglePurchaseData).FullName);

    public GooglePurchaseData(string receipt) {
        try {
            var googleReceipt = JsonConvert.DeserializeObject<GooglePurchaseReceipt>(receipt);
            var googlePayload = JsonConvert.DeserializeObject<GooglePurchasePayload>(googleReceipt.Payload);
            signature = googlePayload.signature;
        } catch(Exception) {
            Debug.LogException(new Exception("Could not parse receipt: " + receipt));
            signature = string.Empty;
        }
    }

    [Serializable]
    struct GooglePurchaseReceipt {
        public string Payload;
    }

    [Serializable]
    struct GooglePurchasePayload {
        public string json;
        public string signature;
    }
}
