/*
 * Exposes the last started instance through static _LM so other code can read its _KP_open mask.
 */
using UnityEngine;

public class KastilbKP_paric : MonoBehaviour
{
    public LayerMask _KP_open;
    public static KastilbKP_paric _LM;
    void Start()
    {
        _LM = this;
    }
}
