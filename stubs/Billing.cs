// Stand-in for the billing plug-in (a billing service, not rebuilt here): it answers every purchase
// unpaid and restores nothing. Only a test's own call may make it answer paid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public object data;
	}
}

public class SA_Singleton<T> where T : new()
{
	public static readonly T instance = new T();
}

public class ISN_Singleton<T> where T : new()
{
	public static readonly T instance = new T();
}

public class UM_InAppProduct
{
	public string id;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product;
}

public class UM_BillingConnectionResult
{
	public bool isSuccess;
}

public class UM_InAppPurchaseManager
{
	internal static bool answerPaid;
	Dictionary<string, List<Action<UnionAssets.FLE.CEvent>>> listeners = new Dictionary<string, List<Action<UnionAssets.FLE.CEvent>>>();

	public void Init()
	{
		Dispatch("on_billing_connect_finished", new UM_BillingConnectionResult { isSuccess = true });
	}

	public void addEventListener(string eventName, Action<UnionAssets.FLE.CEvent> handler)
	{
		if (!listeners.ContainsKey(eventName))
			listeners[eventName] = new List<Action<UnionAssets.FLE.CEvent>>();
		listeners[eventName].Add(handler);
	}

	public void Purchase(string productId)
	{
		Host.Show("store purchase " + productId + (answerPaid ? " paid" : " unpaid"));
		Dispatch("on_purchase_flow_finished", new UM_PurchaseResult { isSuccess = answerPaid, product = new UM_InAppProduct { id = productId } });
	}

	void Dispatch(string eventName, object data)
	{
		List<Action<UnionAssets.FLE.CEvent>> handlers;
		if (listeners.TryGetValue(eventName, out handlers))
			foreach (Action<UnionAssets.FLE.CEvent> handler in handlers)
				handler(new UnionAssets.FLE.CEvent { data = data });
	}
}

public class IOSInAppPurchaseManager
{
	public void restorePurchases()
	{
		Host.Show("store restore: nothing restored");
	}
}
