// Stand-in for Unity IAP: only the product types that InAppKeys names. Nothing here sells anything.
namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
}

// Unity IAP's receipt validation: nothing of it is called.
namespace UnityEngine.Purchasing.Security { }

// DOTween: nothing of it is called.
namespace DG.Tweening { }
