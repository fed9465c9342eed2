/*
 * A loading overlay, hidden in Awake. Show turns it on and Stop_Loader turns it off, and Inst
 * holds the instance.
 */
using UnityEngine;

public class PreeLoader : MonoBehaviour
{
    public static PreeLoader Inst;
    [SerializeField] private GameObject LoaderPanel;

    private void Awake()
    {
        Inst = this;
        LoaderPanel.SetActive(false);
    }

    internal void Show()
    {
        LoaderPanel.SetActive(true);
    }

    internal void Stop_Loader()
    {
        LoaderPanel.SetActive(false);
    }
}
