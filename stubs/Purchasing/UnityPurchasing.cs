// Stand-in for Unity IAP's store: no billing exists here, so it answers unpaid. Initialize
// registers the configured products and calls OnInitialized; every InitiatePurchase fails with
// PaymentDeclined; Apple restore finds nothing. Each step prints one line.
// Test setting: UnityPurchasing.CompletePurchaseForTest(productId, receipt) hands that product,
// with that receipt, to the listener's ProcessPurchase (whose receipt validation still applies).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        ConfigurationBuilder()
        {
        }

        /// <summary>
        /// The module is ignored here; Unity IAP takes the platform's store from it.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        static Store _store;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            _store = new Store(listener, builder.products);
            Debug.Log("[IAP] store ready with " + builder.products.Count + " products (no billing: purchases are declined)");
            // OnInitialized runs before Initialize returns; Unity IAP calls it later, once the
            // store has answered.
            listener.OnInitialized(_store, _store);
        }

        public static PurchaseProcessingResult CompletePurchaseForTest(string productId, string receipt)
        {
            if (_store == null)
            {
                throw new InvalidOperationException("The store is not initialized");
            }

            var product = _store.products.WithID(productId);
            if (product == null)
            {
                throw new ArgumentException("Unknown product: " + productId);
            }

            product.receipt = receipt;
            Debug.Log("[IAP] test purchase of " + productId + " handed to the game");
            return _store.listener.ProcessPurchase(new PurchaseEventArgs(product));
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            public IStoreListener listener { get; }

            public ProductCollection products { get; } = new ProductCollection();

            public Store(IStoreListener listener, List<ProductDefinition> definitions)
            {
                this.listener = listener;
                foreach (var definition in definitions)
                {
                    products.Add(new Product(definition));
                }
            }

            public void InitiatePurchase(Product product)
            {
                Debug.Log("[IAP] purchase of " + product.definition.id + " declined: no billing here");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            public T GetExtension<T>() where T : IStoreExtension
            {
                return (T)(object)this;
            }

            public void RestoreTransactions(Action<bool> callback)
            {
                Debug.Log("[IAP] restore: no purchases to restore");
                // The callback runs at once; Unity IAP calls it after the App Store replies.
                callback(true);
            }
        }
    }
}
