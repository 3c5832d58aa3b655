using UnityEngine;

/// <summary>
/// A shopper in the scene.
/// </summary>
public class Customer : MonoBehaviour {
}
