/*
 * Registers four store products with the iOS purchase manager once and turns finished transactions
 * into PlayerPrefs entries. init adds the products, subscribes wynik_transakcji to the manager's
 * TransactionDone event and loads the store. buyItem hands an id to the store, and the answer
 * comes back only through that event. wynik_transakcji chooses by state: a failure is only logged,
 * while a purchase or restore goes to dostarcz, which writes the keys.
 */
using UnityEngine;

public class PaymentManagerExample
{
    /// <summary>
    /// Full product ids are this prefix plus a short name. The case labels in dostarcz are built
    /// the same way, so they must match exactly.
    /// </summary>
    const string prefiks = "com.dorletia.offroaddesert3d.";
    static bool zainicjowany;

    public static void init()
    {
        // Every MarketExample's Awake calls this, so the store gets one listener only.
        if (zainicjowany)
        {
            return;
        }
        // The flag is set before registering, so a later call returns at once.
        zainicjowany = true;
        IOSInAppPurchaseManager.instance.addProduct(prefiks + "tier_one");
        IOSInAppPurchaseManager.instance.addProduct(prefiks + "tier_two");
        IOSInAppPurchaseManager.instance.addProduct(prefiks + "remove_ads");
        IOSInAppPurchaseManager.instance.addProduct(prefiks + "gold_cars");
        IOSInAppPurchaseManager.instance.TransactionDone += wynik_transakcji;
        IOSInAppPurchaseManager.instance.load();
    }

    public static void buyItem(string id)
    {
        // The id must carry the prefix. A transaction for a bare name such as "tier_one" reaches
        // dostarcz but matches no case, so nothing is written.
        IOSInAppPurchaseManager.instance.buy(id);
    }

    static void wynik_transakcji(StoreTransaction transakcja)
    {
        switch (transakcja.state)
        {
            case TransactionState.Purchased:
                dostarcz(transakcja.productId, true);
                break;
            case TransactionState.Restored:
                dostarcz(transakcja.productId, false);
                break;
            case TransactionState.Failed:
                Debug.Log("Transaction failed: " + transakcja.productId + " (" + transakcja.error + ")");
                break;
        }
    }

    /// <summary>
    /// Purchases are delivered in PlayerPrefs, where the game reads them. Coin packs are paid on a
    /// purchase only; a restore delivers ad removal and the gold cars again.
    /// </summary>
    static void dostarcz(string id, bool kupiony)
    {
        switch (id)
        {
            case prefiks + "remove_ads":
                PlayerPrefs.SetInt("reklamy", 1);
                break;
            case prefiks + "gold_cars":
                PlayerPrefs.SetInt("KD", 1);
                PlayerPrefs.SetInt("HD", 1);
                PlayerPrefs.SetInt("MD", 1);
                break;
            case prefiks + "tier_one":
                if (kupiony)
                {
                    // This is a read-add-write: 250 stored coins become 1250, and a missing key
                    // reads as 0.
                    PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") + 1000);
                }
                break;
            case prefiks + "tier_two":
                if (kupiony)
                {
                    PlayerPrefs.SetInt("Monety_glowne", PlayerPrefs.GetInt("Monety_glowne") + 3000);
                }
                break;
        }
    }
}
