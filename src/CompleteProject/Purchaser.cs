using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;


namespace CompleteProject
{

    /// <summary>
    /// Unity IAP listener that registers the store catalogue and starts purchases from UI buttons.
    /// It applies each delivered product to PlayerPrefs and to the menu singletons. The controller
    /// references are static, so they outlive this component and are shared by every Purchaser in
    /// the session.
    /// </summary>
    public class Purchaser : MonoBehaviour, IStoreListener
    {
        // Product identifiers for all products capable of being purchased: 
        // "convenience" general identifiers for use with Purchasing, and their store-specific identifier 
        // counterparts for use with and outside of Unity Purchasing. Define store-specific identifiers 
        // also on each platform's publisher dashboard (iTunes Connect, Google Play Developer Console, etc.)
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        /// <summary>
        /// Both references are assigned together in OnInitialized and stay null until then.
        /// IsInitialized requires both.
        /// </summary>
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

        /// <summary>
        /// Written before the diamond balance is saved in ProcessPurchase. If this is left
        /// unassigned, the diamond branches stop at that line and the save never runs.
        /// </summary>
        public Text diamondtxt;

        // General product identifiers for the consumable, non-consumable, and subscription products.
        // Use these handles in the code to reference which product to purchase. Also use these values 
        // when defining the Product Identifiers on the store. Except, for illustration purposes, the 
        // kProductIDSubscription - it has custom Apple and Google identifiers. We declare their store-
        // specific mapping to Unity Purchasing's AddProduct, below.
        public static string product_1 = "product_1";
        /// <summary>
        /// These ids are passed as-is to AddProduct and compared ordinally in ProcessPurchase. Each
        /// must match the store dashboard id character for character, including case.
        /// </summary>
        public static string product_2 = "product_2";
        public static string product_3 = "product_3";
        public static string product_4 = "product_4";
        public static string product_5 = "product_5";
        public static string product_6 = "product_6";
        public static string product_7 = "product_7";

        /// <summary>
        /// Only the game side uses this handle. Apple and Google see the store-specific ids mapped
        /// to it in InitializePurchasing.
        /// </summary>
        public static string kProductIDSubscription = "subscription";

        // Apple App Store-specific product identifier for the subscription product.
        private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";

        // Google Play Store-specific product identifier subscription product.
        private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original"; 

        /// <summary>
        /// The static controller survives scene reloads. A new Purchaser in a reloaded scene
        /// therefore skips initialization.
        /// </summary>
        void Start()
        {
            // If we haven't set up the Unity Purchasing reference
            if (m_StoreController == null)
            {
                // Begin to configure our connection to Purchasing
                InitializePurchasing();
            }
            else
                return;
        }


        /// <summary>
        /// Returns at once when already initialized, so repeated calls do nothing. A failed
        /// initialization leaves both references null, so calling this again retries from the
        /// start.
        /// </summary>
        public void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());



            // Add a product to sell / restore by way of its identifier, associating the general identifier
            // with its store-specific identifiers.
            builder.AddProduct(product_1, ProductType.Consumable);
            builder.AddProduct(product_2, ProductType.Consumable);
            builder.AddProduct(product_3, ProductType.Consumable);
            builder.AddProduct(product_4, ProductType.Consumable);
            // Products 1 to 4 are consumable and can be bought again and again. Products 5 to 7
            // are non-consumable, so the store can deliver them again on restore, and their
            // ProcessPurchase branches must leave the same state when run twice.
            builder.AddProduct(product_5, ProductType.NonConsumable);
            builder.AddProduct(product_6, ProductType.NonConsumable);
            builder.AddProduct(product_7, ProductType.NonConsumable);
            // And finish adding the subscription product. Notice this uses store-specific IDs, illustrating
            // if the Product ID was configured differently between Apple and Google stores. Also note that
            // one uses the general kProductIDSubscription handle inside the game - the store-specific IDs 
            // must only be referenced here. 
            builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs()
            {
                { kProductNameAppleSubscription, AppleAppStore.Name },
                { kProductNameGooglePlaySubscription, GooglePlay.Name },
            });

            // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
            // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);

        }


        /// <summary>
        /// Both references must be set. A failed or still-pending initialization leaves both null.
        /// </summary>
        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }



        /// <summary>
        /// Parameterless so it can be wired to a UI Button OnClick. Each Buy method forwards
        /// exactly one general id.
        /// </summary>
        public void Buyproduct1() // Button Clicked
        {

            BuyProductID(product_1);

        }

        public void Buyproduct2()
        {

            BuyProductID(product_2);
        }

        public void Buyproduct3()
        {

            BuyProductID(product_3);
        }


        public void Buyproduct4()
        {

            BuyProductID(product_4);
        }


        public void Buyproduct5()
        {

            BuyProductID(product_5);

        }

        public void Buyproduct6()
        {
            BuyProductID(product_6);
        }

        public void Buyproduct7()
        {
            BuyProductID(product_7);
        }


        public void BuySubscription()
        {

            BuyProductID(kProductIDSubscription);
        }


        /// <summary>
        /// Nothing is granted here. The grant happens later in ProcessPurchase, and when
        /// initialization is missing or the product is unavailable this only logs.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initiailization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }


        // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
        // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // ... begin restoring purchases
                Debug.Log("RestorePurchases started ...");

                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) =>
                {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // We are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }


        //  
        // --- IStoreListener
        //
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");
            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }


        /// <summary>
        /// The references stay null after a failure. Every buy and restore call then logs FAIL
        /// until InitializePurchasing succeeds.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

        /// <summary>
        /// Runs for new purchases and for replayed or restored transactions. Returning Complete
        /// tells the store the transaction is finished, so each grant must already be saved to
        /// PlayerPrefs before the return.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // A consumable product has been purchased by this user.
            if (String.Equals(args.purchasedProduct.definition.id, product_1, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                //Purchase 1 = 15 Diamonds
                int dia = PlayerPrefs.GetInt("diamond");
                // A missing "diamond" key reads as 0, so a first purchase yields 15. With 10
                // stored, the new balance is 25.
                dia += 15;
                diamondtxt.text = dia.ToString();
                PlayerPrefs.SetInt("diamond", dia);
                // MenuControler.Update writes this field back to PlayerPrefs every frame. If only
                // PlayerPrefs were changed, the next frame would overwrite the new balance with
                // the old one.
                MenuControler.instance.diamond = dia;

            }
            // Or ... another consumable product has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, product_2, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                //Purchase 2 = 25 Diamonds
                int dia1 = PlayerPrefs.GetInt("diamond");
                // Same read, add, save and mirror steps as product_1, with 25 per purchase.
                dia1 += 25;
                diamondtxt.text = dia1.ToString();
                PlayerPrefs.SetInt("diamond", dia1);
                MenuControler.instance.diamond = dia1;
            }
            // Or ... another consumable product has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, product_3, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                // Purchase 3 = 40 Diamonds
                int dia3 = PlayerPrefs.GetInt("diamond");
                // 40 per purchase. For example, 25 stored becomes 65.
                dia3 += 40;
                diamondtxt.text = dia3.ToString();
                PlayerPrefs.SetInt("diamond", dia3);
                MenuControler.instance.diamond = dia3;
            }

            else if (String.Equals(args.purchasedProduct.definition.id, product_4, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                // Purchase 4 = 100 Diamonds
                int dia4 = PlayerPrefs.GetInt("diamond");
                // 100 per purchase. For example, 65 stored becomes 165.
                dia4 += 100;
                diamondtxt.text = dia4.ToString();
                PlayerPrefs.SetInt("diamond", dia4);
                MenuControler.instance.diamond = dia4;
            }

            else if (String.Equals(args.purchasedProduct.definition.id, product_5, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                // Flags are only ever set to 1, so a replayed or restored delivery leaves the same
                // state.
                PlayerPrefs.SetInt("buy1", 1);
                PlayerPrefs.SetInt("buy2", 1);
                PlayerPrefs.SetInt("buy3", 1);
                PlayerPrefs.SetInt("buy4", 1);
                PlayerPrefs.SetInt("buy5", 1);
                // Both singletons must exist in the loaded scene. Their calls run after the flags
                // are saved, so those flags are already stored even if a call fails.
                CharacterSelection.instance.setPlayerButton();
                MenuControler.instance.checkCharacteratStart();

            }

            else if (String.Equals(args.purchasedProduct.definition.id, product_6, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                // Unlocks weap1 to weap10 with the same set-to-1 rule, so repeated deliveries
                // change nothing.
                PlayerPrefs.SetInt("weap1", 1);
                PlayerPrefs.SetInt("weap2", 1);
                PlayerPrefs.SetInt("weap3", 1);
                PlayerPrefs.SetInt("weap4", 1);
                PlayerPrefs.SetInt("weap5", 1);
                PlayerPrefs.SetInt("weap6", 1);
                PlayerPrefs.SetInt("weap7", 1);
                PlayerPrefs.SetInt("weap8", 1);
                PlayerPrefs.SetInt("weap9", 1);
                PlayerPrefs.SetInt("weap10", 1);
                weaponSelection.instance.setWeaponButton();
            }


            else if (String.Equals(args.purchasedProduct.definition.id, product_7, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
                // Unlocks cloth1 to cloth13 with the same set-to-1 rule.
                PlayerPrefs.SetInt("cloth1", 1);
                PlayerPrefs.SetInt("cloth2", 1);
                PlayerPrefs.SetInt("cloth3", 1);
                PlayerPrefs.SetInt("cloth4", 1);
                PlayerPrefs.SetInt("cloth5", 1);
                PlayerPrefs.SetInt("cloth6", 1);
                PlayerPrefs.SetInt("cloth7", 1);
                PlayerPrefs.SetInt("cloth8", 1);
                PlayerPrefs.SetInt("cloth9", 1);
                PlayerPrefs.SetInt("cloth10", 1);
                PlayerPrefs.SetInt("cloth11", 1);
                PlayerPrefs.SetInt("cloth12", 1);
                PlayerPrefs.SetInt("cloth13", 1);
                ClothSelection.instance.setClothesButton();
            }

            // Or ... a subscription product has been purchased by this user.
            else if (String.Equals(args.purchasedProduct.definition.id, kProductIDSubscription, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            }
            // Or ... an unknown product has been purchased by this user. Fill in additional products here....
            else
            {
                // Nothing is granted, yet the Complete result below still finishes this
                // transaction with the store.
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }


        /// <summary>
        /// A failed purchase changes no balance or flag; it is only logged.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
                product.definition.storeSpecificId, failureReason));
        }
    }
}
