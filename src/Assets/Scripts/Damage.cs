#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class Damage : MonoBehaviour
{
    /// <summary>
    /// How much health this object takes from whatever it hurts.
    /// </summary>
    public float damage = 1f;
}
