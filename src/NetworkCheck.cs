/*
 * Keeps the first instance as Inst and destroys the whole GameObject of any later duplicate; the
 * static check reports whether any network is reachable.
 */
using UnityEngine;

public class NetworkCheck : MonoBehaviour
{
    public static NetworkCheck Inst;
    private void Awake()
    {
        if(Inst == null)
        {
            Inst = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    public static bool IsInternetConnection()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
