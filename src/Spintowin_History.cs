using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Spintowin_History : MonoBehaviour {

	public static Spintowin_History Inst;

	public List<GameObject> WIn_History_List;
	string DataCard, Hist_Number;

	void Start ()
	{
		Inst = this;

	}

	public void SET_HISTO(JSONObject data)
	{
		PlayerPrefs.SetString("LastHistSTW_Data", data.ToString());
		if(GS.Inst.GetCurrentScene.Equals("SpinToWin"))
		{
			for (int i = data.GetField("last_win_cards").Count; i >0 ; i--)
			{
				DataCard = data.GetField("last_win_cards")[i-1].ToString().Trim(Casino_Config.Inst.trim_char_arry);
				string[] abc = DataCard.Split('|');
				string q = abc[0];
				string r = abc[1];
				string s = abc[2].Substring(0, 5);
				WIn_History_List[i-1].GetComponent<Spintowin_histCard>().TxtCard_No.text = q;
				WIn_History_List[i-1].GetComponent<Spintowin_histCard>().TxtTime.text = s;
				if(int.Parse(r) != 0)
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + r));
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().START_ANIM();
				}
				else
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().OPEN_X_IMAGE(Resources.Load<Sprite>("XValues/" + r));
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().stop_Anim();
				}

				if(q =="1" || q=="5" || q=="9")
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(119,175,116,255);
				}
				else if(q =="2" || q =="6" || q == "10")
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(202,33,131,255);
				}
				else if(q =="3" || q =="7" || q =="11")
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(189,146,50,255);
				}
				else
				{
					WIn_History_List[i-1].GetComponent<Spintowin_histCard>().MyBG.color = new Color32(140,119,255,255);
				}
			}
		}

	}
}
