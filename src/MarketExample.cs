/*
 * Unity component whose public methods start store purchases or a restore, after setting up the
 * payment helper in Awake.
 */
using UnityEngine;

public class MarketExample : BaseIOSFeaturePreview
{
    /// <summary>
    /// Sets up the payment helper before the purchase methods below use it.
    /// </summary>
    private void Awake()
    {
        PaymentManagerExample.init();
    }

    public void resasdtoreasdaf()
    {
        IOSInAppPurchaseManager.instance.restorePurchases();
    }

    /// <summary>
    /// Each tier method buys one fixed product identifier.
    /// </summary>
    public void tier_one()
    {
        PaymentManagerExample.buyItem("com.dorletia.offroaddesert3d.tier_one");
    }

    public void tier_2()
    {
        PaymentManagerExample.buyItem("com.dorletia.offroaddesert3d.tier_two");
    }

    public void tier_3()
    {
        PaymentManagerExample.buyItem("com.dorletia.offroaddesert3d.remove_ads");
    }

    public void tier_4()
    {
        PaymentManagerExample.buyItem("com.dorletia.offroaddesert3d.gold_cars");
    }
}
