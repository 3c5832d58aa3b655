using UnityEngine;

/// <summary>
/// A shelf in the scene that holds stock.
/// </summary>
public class Shelf : MonoBehaviour {
}
