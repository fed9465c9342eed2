/*
 * Runs a chip button that sets the stake for each bet. Clicking a chip broadcasts its GameObject
 * name, and every enabled chip hears it. The chip whose name matches marks itself selected, writes
 * its MyValue into Spintowin_Manager_Grand.Inst.Selected_Bet_Amount and stays enlarged, while the
 * rest shrink back. Hover scales a chip up, and pointer exit scales it down unless it is selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Spintowin_Betselection_Grand : MonoBehaviour , IPointerEnterHandler, IPointerExitHandler
{
    public static Spintowin_Betselection_Grand Inst;
    public string MyBetSelected;
    public bool Selected;
    [SerializeField] private int MyValue;
    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        // The GameObject name is the chip's identity in broadcasts, so chip names must be
        // distinct.
        MyBetSelected = name;
        // The chip named "5" starts selected, set directly with no broadcast or sound.
        if (MyBetSelected.Equals("5"))
        {
            Selected = true;
            Spintowin_Manager_Grand.Inst.Selected_Bet_Amount = MyValue;
            this.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
    }

    public void ON_Box_Click()
    {
        Spintowin_EventSystem_Grand.SelectedBET_Card(MyBetSelected);
    }
    void OnEnable()
    {
        Spintowin_EventSystem_Grand.BetSelect_Card += IM_SELECTED;
    }

    void OnDisable()
    {
        Spintowin_EventSystem_Grand.BetSelect_Card -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Lucky12_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Spintowin_Manager_Grand.Inst.Selected_Bet_Amount = MyValue;
            this.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            Selected = false;
            this.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        this.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // The selected chip keeps its 1.2 scale after the pointer leaves.
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }
}
