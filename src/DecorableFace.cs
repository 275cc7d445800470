/*
 * Empty marker; Block looks for it among its children and passes it to ShopManager.SetDecor.
 */
using UnityEngine;

public class DecorableFace : MonoBehaviour {
}
