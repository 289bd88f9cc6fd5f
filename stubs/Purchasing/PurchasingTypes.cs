// Stand-in for Unity IAP's plain types: product kinds, failure reasons, the listener and store
// interfaces, products and purchase arguments. The store behind them is in UnityPurchasing.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Unity IAP also has Subscription.
    /// </summary>
    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    // The stand-in store never fails to initialize.
    public enum InitializationFailureReason
    {
    }

    /// <summary>
    /// Only PaymentDeclined exists here; Unity IAP also reports reasons such as UserCancelled and
    /// ProductUnavailable.
    /// </summary>
    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }

        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            storeSpecificId = id;
            this.type = type;
        }
    }

    /// <summary>
    /// No store answers here, so no price is known.
    /// </summary>
    public class ProductMetadata
    {
        public string localizedPriceString { get; } = string.Empty;
        public string isoCurrencyCode { get; } = string.Empty;
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        /// <summary>
        /// Always true here; in Unity IAP it is false for products the store did not offer.
        /// </summary>
        public bool availableToPurchase { get; } = true;
        public string receipt { get; internal set; }

        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }
    }

    public class ProductCollection
    {
        readonly Dictionary<string, Product> _products = new Dictionary<string, Product>();

        internal void Add(Product product)
        {
            _products[product.definition.id] = product;
        }

        public Product WithID(string id)
        {
            _products.TryGetValue(id, out var product);
            return product;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }
}
