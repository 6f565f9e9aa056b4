namespace QuickGolf
{
    using System;
    using UnityEngine;
    using UnityEngine.Purchasing;

    /// <summary>
    /// Unity IAP listener for three consumable gold packs.
    /// </summary>
    public class IAP : MonoBehaviour, IStoreListener
    {
        public static IAP instance;
        /// <summary>
        /// Static, so a later IAP instance reuses a controller that is already initialized instead
        /// of initializing again in Start.
        /// </summary>
        private static IStoreController m_StoreController;
        private static IExtensionProvider m_StoreExtensionProvider;
        public static string PRODUCT_2000_GOLD = "gold2000";
        public static string PRODUCT_5000_GOLD = "gold5000";
        public static string PRODUCT_10000_GOLD = "gold10000";

        private void Awake()
        {
            // The first instance wins, and later ones leave it unchanged.
            if (instance == null)
                instance = this;
        }
        private void Start()
        {
            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
        }
        public void InitializePurchasing()
        {
            if (IsInitialized())
            {
                return;
            }
            // The same ids are matched in ProcessPurchase to decide how many coins to grant.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct(PRODUCT_2000_GOLD, ProductType.Consumable);
            builder.AddProduct(PRODUCT_5000_GOLD, ProductType.Consumable);
            builder.AddProduct(PRODUCT_10000_GOLD, ProductType.Consumable);

            // Asynchronous. The result arrives in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }
        private bool IsInitialized()
        {
            // Both are assigned together, and only in OnInitialized.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }
        public void Buy2000Gold()
        {
            BuyProductID(PRODUCT_2000_GOLD);
        }
        public void Buy5000Gold()
        {
            BuyProductID(PRODUCT_5000_GOLD);
        }
        public void Buy10000Gold()
        {
            BuyProductID(PRODUCT_10000_GOLD);
        }
        /// <summary>
        /// A purchase starts only when the store is initialized and the product is known and
        /// available. Otherwise it just logs, and the caller gets no callback.
        /// </summary>
        private void BuyProductID(string productId)
        {            
            if (IsInitialized())
            {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                    // The outcome comes back through ProcessPurchase or OnPurchaseFailed.
                    m_StoreController.InitiatePurchase(product);
                }
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Debug.Log("OnInitialized: PASS");
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // The ordinal comparison means ids must match exactly, including case.
            if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_2000_GOLD, StringComparison.Ordinal))
            {
                Debug.Log("You just purchased 2000 gold");
                PrefsCenter.CoinsCount += 2000;
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_5000_GOLD, StringComparison.Ordinal))
            {
                Debug.Log("You just purchased 5000 gold");
                PrefsCenter.CoinsCount += 5000;
            }
            else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_10000_GOLD, StringComparison.Ordinal))
            {
                Debug.Log("You just purchased 10000 gold");
                PrefsCenter.CoinsCount += 10000;
            }
            else
            {
                Debug.Log(String.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }
            // Complete is returned for every product, including unrecognized ones, so the store
            // treats each transaction as finished and does not deliver it again.
            return PurchaseProcessingResult.Complete;
        }
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            Debug.Log(String.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}
