/*
 * Runs in-app purchases through Unity IAP. Each public call goes through initialize, which
 * registers the configured products, starts Unity IAP once and holds the requested action until
 * OnInitialized or OnInitializeFailed runs it. ProcessPurchase validates the receipt, activates
 * the matching product, sends tracking data and reports through OnPurchase. OnPurchaseFailed
 * reports failures the same way. The app's async-loading flag is set while store work is pending
 * and cleared by each completion callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DesperateDevs.Logging;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.MiniJson;
using UnityEngine.Purchasing.Security;

public class IAPService : IStoreListener
{
    /// <summary>
    /// The product is null when validation fails or the store reports an unknown id. Success is
    /// true only after ProcessPurchase has activated a product.
    /// </summary>
    public delegate void OnPurchaseDelegate(IIAPProduct product, bool success);

    readonly Contexts _contexts;
    readonly DesperateDevs.Logging.Logger _logger = fabl.GetLogger(typeof(IAPService).FullName);
    /// <summary>
    /// Keyed by product id; ToDictionary throws on duplicate ids, so each configured id must be
    /// unique.
    /// </summary>
    readonly Dictionary<string, IIAPProduct> _iapProducts;
    readonly TrackingService _trackingService;
    IStoreController _storeController;
    IExtensionProvider _storeExtensionProvider;
    /// <summary>
    /// Becomes true only in OnInitialized; a failed initialization leaves it false, so the next
    /// call to initialize starts Unity IAP again.
    /// </summary>
    bool _isInitialized;
    /// <summary>
    /// The one pending action, run by whichever store callback answers initialization.
    /// </summary>
    Action _onInitialized;

    public event OnPurchaseDelegate OnPurchase;

    public IAPService(
        Contexts contexts,
        IIAPProduct[] iapProducts,
        TrackingService trackingService
    )
    {
        _contexts = contexts;
        _iapProducts = iapProducts.ToDictionary(p => p.id);
        _trackingService = trackingService;
    }

    static ConfigService configService => AppServices.configService;

    public void GetStoreController(Action<IStoreController, IExtensionProvider> onComplete)
    {
        // The controller and provider may be null here, because the action also runs after a
        // failed initialization.
        initialize(() => { onComplete(_storeController, _storeExtensionProvider); });
    }

    public void BuyProduct(string productId)
    {
        initialize(() =>
        {
            // The dictionary indexer throws KeyNotFoundException for an id not given to the
            // constructor, before the initialized check.
            var product = _iapProducts[productId];
            if (_isInitialized)
            {
                _logger.Debug("BuyProduct: " + product.id);

                // Looks up the store's own product object. A null result, or one not available to
                // purchase, reports failure right away.
                var product_ = _storeController.products.WithID(product.id);

                if (product_ != null && product_.availableToPurchase)
                {
                    // The loading flag stays set until ProcessPurchase or OnPurchaseFailed answers
                    // this purchase.
                    _contexts.app.isAsyncLoading = true;
                    _logger.Debug("Purchasing product asychronously: " + product_.definition.id);

                    _storeController.InitiatePurchase(product_);
                }
                else
                {
                    _logger.Debug(string.Format(
                        "{0} failed. Not purchasing product, either is not found or is not available for purchase",
                        "BuyProduct"));

                    OnPurchase?.Invoke(product, false);
                }
            }
            else
            {
                _logger.Debug("[NOT INITIALIZED] BuyProduct: " + product.id);
                OnPurchase?.Invoke(product, false);
            }
        });
    }

    public void RestorePurchases()
    {
        // Set before initialize so it covers both initialization and the restore; every branch
        // below clears it again.
        _contexts.app.isAsyncLoading = true;
        initialize(() =>
        {
            if (_isInitialized)
            {
                _logger.Debug("RestorePurchases");

                // If we are running on an Apple device ...
                if (Application.platform == RuntimePlatform.IPhonePlayer
                    || Application.platform == RuntimePlatform.OSXPlayer)
                {
                    var apple = _storeExtensionProvider.GetExtension<IAppleExtensions>();

                    // Restored purchases arrive through ProcessPurchase. This callback only marks
                    // the end of the first phase and clears the loading flag.
                    apple.RestoreTransactions(result =>
                    {
                        // The first phase of restoration. If no more responses are received on ProcessPurchase then no purchases are available to be restored.
                        _logger.Debug("RestorePurchases continuing: " + result +
                                      ". If no further messages, no purchases available to restore.");

                        _contexts.app.isAsyncLoading = false;
                    });
                }
                else
                {
                    _contexts.app.isAsyncLoading = false;
                    _logger.Debug("Restore purchases failed. Not supported on this platform. Current = " +
                                  Application.platform);
                }
            }
            else
            {
                _contexts.app.isAsyncLoading = false;
                _logger.Debug("[NOT INITIALIZED] RestorePurchases");
            }
        });
    }

    void initialize(Action onInitialized)
    {
        // Once initialized, the action runs immediately and synchronously.
        if (_isInitialized)
        {
            onInitialized();
        }
        else
        {
            // Only one pending action is kept. A second call before initialization finishes
            // replaces the first action and starts initialization again.
            _onInitialized = onInitialized;
            _contexts.app.isAsyncLoading = true;
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            foreach (var iapProduct in _iapProducts.Values)
            {
                _logger.Debug(string.Format("Registering product {0}, {1}", iapProduct.id, iapProduct.type));
                builder.AddProduct(iapProduct.id, iapProduct.type);
            }

            // UnityPurchasing answers through OnInitialized or OnInitializeFailed on this
            // listener.
            UnityPurchasing.Initialize(this, builder);
        }
    }

    #region IStoreListener

    public void OnInitialized(IStoreController storeController, IExtensionProvider storeExtensionProvider)
    {
        _logger.Debug("OnInitialized");
        _storeController = storeController;
        _storeExtensionProvider = storeExtensionProvider;

        _contexts.app.isAsyncLoading = false;
        // The controller, provider and flag are all set before the pending action runs, so the
        // action sees an initialized service.
        _isInitialized = true;
        _onInitialized();
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        _logger.Debug("OnInitializeFailed: " + error);

        _contexts.app.isAsyncLoading = false;
        _isInitialized = false;
        // The pending action still runs on failure. With _isInitialized false, BuyProduct and
        // RestorePurchases take their not-initialized branches.
        _onInitialized();
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (validatePurchase(args))
        {
            var productId = args.purchasedProduct.definition.id;

            // An id that passed validation but is not configured here is reported with a null
            // product.
            if (_iapProducts.TryGetValue(productId, out var product))
            {
                _logger.Debug(string.Format("{0}: PASS. Product: '{1}'", "ProcessPurchase", productId));

                product.Activate();
                track(args);

                OnPurchase?.Invoke(product, true);
            }
            else
            {
                _logger.Debug(string.Format("{0}: FAIL. Unrecognized product: '{1}'", "ProcessPurchase", productId));
                OnPurchase?.Invoke(null, false);
            }
        }
        else
        {
            _logger.Debug(string.Format("{0}: FAIL. IAP Validation failed: '{1}'", "ProcessPurchase", args));
            OnPurchase?.Invoke(null, false);
        }

        _contexts.app.isAsyncLoading = false;

        // Returning Complete on every path tells Unity IAP the transaction is finished, including
        // failed validations and unknown products.
        return PurchaseProcessingResult.Complete;
    }

    bool validatePurchase(PurchaseEventArgs args)
    {
        var validPurchase = true;

        // The validator is built from the Google Play and Apple tangle data and the app
        // identifier. Only an IAPSecurityException from Validate makes this return false; other
        // exceptions are not caught here.
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

        try
        {
            var result = validator.Validate(args.purchasedProduct.receipt);

            Debug.Log("Receipt is valid. Contents:");

            foreach (var productReceipt in result)
            {
                Debug.Log(productReceipt.productID);
                Debug.Log(productReceipt.purchaseDate);
                Debug.Log(productReceipt.transactionID);
            }
        }
        catch (IAPSecurityException)
        {
            Debug.Log("Invalid receipt, not unlocking content");
            validPurchase = false;
        }

        return validPurchase;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        var id = product.definition.storeSpecificId;

        _logger.Debug(string.Format("{0}: Product: '{1}', Reason: {2}", "OnPurchaseFailed", id, failureReason));

        // TryGetValue leaves type null when no configured product id equals this store-specific
        // id, and OnPurchase then receives null.
        _iapProducts.TryGetValue(id, out var type);
        OnPurchase?.Invoke(type, false);

        _contexts.app.isAsyncLoading = false;
    }

    #endregion

    void track(PurchaseEventArgs args)
    {
        try
        {
            string price = args.purchasedProduct.metadata.localizedPriceString;
            string currency = args.purchasedProduct.metadata.isoCurrencyCode;

            // Decodes the receipt JSON, then its nested Payload JSON, and reads the json and
            // signature fields sent to Tenjin. A missing key or bad cast throws and is only
            // logged, so tracking never blocks ProcessPurchase from reporting success.
            var receiptJson = (Dictionary<string, object>)MiniJson.JsonDecode(args.purchasedProduct.receipt);
            if (receiptJson == null)
                return;

            string payload = (string)receiptJson["Payload"];
            string productId = args.purchasedProduct.definition.id;
            double unitPrice = 0;
            // If TryParse cannot read the localized price string, for example one with a currency
            // symbol, unitPrice stays 0.
            Double.TryParse(price, out unitPrice);

            var payloadJson = (Dictionary<string, object>)MiniJson.JsonDecode(payload);
            string receipt = (string)payloadJson["json"];
            string signature = (string)payloadJson["signature"];
            trackAndroidPurchase(productId, currency, 1, unitPrice, receipt, signature);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    static void trackAndroidPurchase(
        string productId,
        string currencyCode,
        int quantity,
        double unitPrice,
        string receipt,
        string signature
    )
    {
        // Android-style transaction: receipt and signature are passed, and the transaction id is
        // null.
        Tenjin.getInstance(configService.servicesConfig.tenjinApiKey).Transaction(
            productId,
            currencyCode,
            quantity,
            unitPrice,
            null,
            receipt,
            signature
        );
    }

    static void trackIosPurchase(
        string productId,
        string currencyCode,
        int quantity,
        double unitPrice,
        string transactionId,
        string receipt
    )
    {
        // iOS-style transaction: transaction id and receipt are passed, and the signature is null.
        Tenjin.getInstance(configService.servicesConfig.tenjinApiKey).Transaction(
            productId,
            currencyCode,
            quantity,
            unitPrice,
            transactionId,
            receipt,
            null
        );
    }
}
