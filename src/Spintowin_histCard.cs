/*
 * Drives one history card built from a fixed child layout. Start caches the background, the number
 * text from child 1 and the animation object from child 0, which it hides. In the SpinToWin scene
 * it also caches the X image from child 3 and the time text from child 4. OPEN_X_IMAGE and
 * HIDE_X_IMAGE show or hide child 3 by scale, and START_ANIM shows the animation object for five
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_histCard : MonoBehaviour
{
    public static Spintowin_histCard Inst;
    public string MyCardName;
    public Text TxtCard_No;
    public Text TxtTime;
    [SerializeField] Image MyXImage;
    public Image MyBG;
    public GameObject MyAnim_OBJ;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        MyBG = transform.GetComponent<Image>();
        TxtCard_No = transform.GetChild(1).GetComponent<Text>();
        // Outside the SpinToWin scene, MyXImage and TxtTime keep their serialized values.
        if (GS.Inst.GetCurrentScene.Equals("SpinToWin"))
        {          
            MyXImage = transform.GetChild(3).GetComponent<Image>();
            TxtTime = transform.GetChild(4).GetComponent<Text>();
        }
        MyAnim_OBJ = transform.GetChild(0).gameObject;
        MyAnim_OBJ.SetActive(false);
    }

    public void OPEN_X_IMAGE(Sprite sprite_IMG)
    {
        transform.GetChild(3).transform.localScale = Vector3.one;
        MyXImage.sprite = sprite_IMG;
    }

    public void HIDE_X_IMAGE()
    {
        transform.GetChild(3).transform.localScale = Vector3.zero;
    }


    public void START_ANIM()
    {
        MyAnim_OBJ.SetActive(true);
        // Each call schedules its own hide, so restarting within five seconds still hides the
        // object when the first timer fires.
        Invoke("stop_Anim", 5);
    }

    public void stop_Anim()
    {
        MyAnim_OBJ.SetActive(false);
    }
}
