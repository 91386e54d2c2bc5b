// Stand-in for the iOS store plugin, not a real store: it answers unpaid, so every purchase fails and a restore finds nothing; only a test's own call may set it to paid.
using System;
using System.Collections.Generic;
using UnityEngine;

// The plugin's example base: a plain behaviour.
public class BaseIOSFeaturePreview : MonoBehaviour
{
}

public enum TransactionState { Purchased, Restored, Failed }

public class StoreTransaction
{
    public string productId;
    public TransactionState state;
    public string error;
}

public class IOSInAppPurchaseManager
{
    public static readonly IOSInAppPurchaseManager instance = new IOSInAppPurchaseManager();
    public event Action<StoreTransaction> TransactionDone;
    readonly List<string> products = new List<string>();
    readonly List<string> bought = new List<string>();
    bool loaded;
    bool paid;

    public void addProduct(string id)
    {
        if (!products.Contains(id)) products.Add(id);
    }

    public void load()
    {
        loaded = true;
    }

    public void buy(string id)
    {
        if (!paid)
        {
            Report(id, TransactionState.Failed, "not paid: this store stand-in answers unpaid");
        }
        else if (!loaded || !products.Contains(id))
        {
            Report(id, TransactionState.Failed, "unknown product");
        }
        else
        {
            if (!bought.Contains(id)) bought.Add(id);
            Report(id, TransactionState.Purchased, null);
        }
    }

    public void restorePurchases()
    {
        List<string> found = paid ? new List<string>(bought) : new List<string>();
        Debug.Log("Store stand-in: restore found " + found.Count + " purchase(s)");
        foreach (string id in found) Report(id, TransactionState.Restored, null);
    }

    // For tests only: nothing in the game or the example calls this.
    public void SetPaid(bool value)
    {
        paid = value;
    }

    void Report(string id, TransactionState state, string error)
    {
        if (TransactionDone != null) TransactionDone(new StoreTransaction { productId = id, state = state, error = error });
    }
}
