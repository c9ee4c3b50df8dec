/*
 * Runs the in-app purchases that unlock levels. Awake sets up the shared purchase manager,
 * subscribes to its purchase-finished and billing-connect events, and keeps this object alive
 * across scene loads. buyItem and init start purchases. When one ends, OnPurchaseFinished
 * re-enables gameplay and flow-view input and, on success, marks the matching level unlocked. The
 * outcome is published through the static PaymentStatus and updatedFlag fields for other code to
 * poll.
 */
using UnityEngine;
using UnionAssets.FLE;
using ca.HenrySoftware.CoverFlow;

public class LevelUnlock_PaymentManager : MonoBehaviour {
	/// <summary>
	/// Each pack ID maps in OnPurchaseFinished to one level: pack 2 unlocks level 3, pack 3 level
	/// 4, pack 4 level 5 and pack 5 level 6.
	/// </summary>
	public const string LIFE_PACK_2 = "InAppTestNonConsumable";
	public const string LIFE_PACK_3 = "InAppTestNonConsumable1";
	public const string LIFE_PACK_4 = "InAppTestNonConsumable2";
	public const string LIFE_PACK_5 = "InAppTestNonConsumable3";
	/// <summary>
	/// Outcome of the last finished purchase: -1 before any has finished, 0 on failure, or 2 to 5
	/// naming the pack bought.
	/// </summary>
	public static int PaymentStatus = -1;

	/// <summary>
	/// Set true whenever a purchase finishes; nothing in this class sets it back to false.
	/// </summary>
	public static bool updatedFlag = false;
	
	public static bool EnableAllGamePlayButtons = false;
	void Awake() {
		SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
		
		SA_Singleton<UM_InAppPurchaseManager>.instance.addEventListener ("on_purchase_flow_finished", OnPurchaseFinished);
		SA_Singleton<UM_InAppPurchaseManager>.instance.addEventListener ("on_billing_connect_finished", OnConnectFinished);
	
		// Keeping the object across scene loads keeps the event listeners registered after a level
		// change.
		DontDestroyOnLoad(this);
	}
	/// <summary>
	/// Starts a purchase of all four packs in turn, one Purchase call each.
	/// </summary>
	public static void init () {

		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase (LIFE_PACK_2);	
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase (LIFE_PACK_3);	
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase (LIFE_PACK_4);	
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase (LIFE_PACK_5);	


	}
	public static void buyItem(string  productId) {
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase (productId);	
		
	}
	/// <summary>
	/// Every branch, the failure branch included, turns the gameplay buttons, flow view and touch
	/// blocker back on before recording the result.
	/// </summary>
	private static void OnPurchaseFinished (CEvent e) {
		UM_PurchaseResult result = e.data as UM_PurchaseResult;
					
				if(result.isSuccess) {
					switch(result.product.id) {
					case LIFE_PACK_2:
						EnableAllGamePlayButtons=true;

					FlowView.DisableFlag=true;

					DetectTap.disableScript.TransparentScreen.enabled=false;

					DetectTap.disableScript.DisableTouch.SetActive(true);

					FlowView.thisGameObject.butFlag=true;

					// Buying LIFE_PACK_2 writes 1 at index 3 and saves key "Level-3" as 1, so the
					// unlock also survives a restart.
					FlowView.LockingArray[3]=1;

					PlayerPrefs.SetInt("Level-"+3,1);

					
					FlowView.thisGameObject.Mission_Number.text = " "+ConstantStrings.Equip; 
					
					FlowView.thisGameObject.tick.texture= FlowView.thisGameObject.tickWrong;

					PaymentStatus = 2;
					updatedFlag = true;
						break;

				case LIFE_PACK_3:

						EnableAllGamePlayButtons=true;

					FlowView.DisableFlag=true;

					DetectTap.disableScript.TransparentScreen.enabled=false;

					DetectTap.disableScript.DisableTouch.SetActive(true);
					
					FlowView.thisGameObject.butFlag=true;

					FlowView.LockingArray[4]=1;

					PlayerPrefs.SetInt("Level-"+4,1);

					
					FlowView.thisGameObject.Mission_Number.text = " "+ConstantStrings.Equip; 
					
					FlowView.thisGameObject.tick.texture= FlowView.thisGameObject.tickWrong;

					PaymentStatus = 3;
					updatedFlag = true;
						break;

				case LIFE_PACK_4:
					EnableAllGamePlayButtons=true;

					FlowView.DisableFlag=true;

					DetectTap.disableScript.TransparentScreen.enabled=false;
					
					DetectTap.disableScript.DisableTouch.SetActive(true);

					FlowView.thisGameObject.butFlag=true; 

					FlowView.LockingArray[5]=1;

					PlayerPrefs.SetInt("Level-"+5,1);

					
					FlowView.thisGameObject.Mission_Number.text = " "+ConstantStrings.Equip; 
					
					FlowView.thisGameObject.tick.texture= FlowView.thisGameObject.tickWrong;

					PaymentStatus = 4;
					updatedFlag = true;
						break;

				case LIFE_PACK_5: 
					EnableAllGamePlayButtons=true;

					FlowView.DisableFlag=true;

					FlowView.thisGameObject.butFlag=true;
					
					DetectTap.disableScript.TransparentScreen.enabled=false;
					
					DetectTap.disableScript.DisableTouch.SetActive(true);

					FlowView.LockingArray[6]=1;

					PlayerPrefs.SetInt("Level-"+6,1);

					
					FlowView.thisGameObject.Mission_Number.text = " "+ConstantStrings.Equip; 
					
					FlowView.thisGameObject.tick.texture= FlowView.thisGameObject.tickWrong;

					PaymentStatus = 5;
					updatedFlag = true;
						break;
					}
				} else {
				EnableAllGamePlayButtons=true;
				FlowView.DisableFlag=true;
				FlowView.thisGameObject.butFlag=true;
				DetectTap.disableScript.TransparentScreen.enabled=false;
				DetectTap.disableScript.DisableTouch.SetActive(true);
					// The failure path changes no level data and only reports 0.
					PaymentStatus = 0;
					updatedFlag = true;
				}

	}
	private void OnConnectFinished(CEvent e) {
		UM_BillingConnectionResult result = e.data as UM_BillingConnectionResult;
		if(result.isSuccess) {
						
		}
	}
	/// <summary>
	/// Restoring goes through the iOS manager, not the cross-platform one used for purchases.
	/// </summary>
	public static void restore () {
		ISN_Singleton<IOSInAppPurchaseManager>.instance.restorePurchases();
	}
}
