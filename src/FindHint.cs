using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FindHint : MonoBehaviour
{
	public WindowPickItem.CloseMove FindItem;

	protected string ask;

	// Для отладки
	#if UNITY_EDITOR  
	void Update()
	{
		if (GameConfig.Cheats && Input.GetKeyDown("h"))
		{
			Find ();
		}
	}
	#endif
		
	protected void Start()
	{
		ask = CoreGame.WRX.GetStringByID("AskExpert");
	}

	protected virtual void Find()
	{
		bool find = false;
		bool findMapLocation = false;
		bool findActionHint = false;

        HintInScene[] action = FindObjectsOfType(typeof(HintInScene)) as HintInScene[];

		if (!GlobalConstant._KPopened) // Если вне KP
		{
			// Связывание с диалогом актива HintInScene (n)
			foreach (HintInScene h in action)
			{
				if (h.State && h.Ready && !h.KP && h.GetType() != typeof(HintChangeScene)) // HintChangeScene - смена локации
				{
					findActionHint = true;

					StartCoroutine(h.ShowHint(transform));
					
					if (h.GetType() != typeof(HintKP) && h.GetType() != typeof(HintOnHog)) // Если не KP
					{
						Sleep();
						GetComponent<RecoveryHint>().Recovery();
					}
					else
					{
						GetComponent<RecoveryHint>().Recovery(20);
					}		
					
					break; 
				}
			}

			// Связывание ссаменой локации реплик HintChangeScene
			if (!findActionHint)
			{
				HintInScene[] HCS = FindObjectsOfType(typeof(HintChangeScene)) as HintInScene[];
				
				foreach (HintInScene h in HCS)
				{
					if (GlobalMap.GM.GetLocations((h as HintChangeScene).LocationScene) != null)
						if (h.State && h.Ready && GlobalMap.GM.GetLocations((h as HintChangeScene).LocationScene).CurState == Location.StateLocation.openActivate)
					{
						findMapLocation = true;
						
						StartCoroutine(h.ShowHint(transform));

						GetComponent<RecoveryHint>().Recovery(20);
						
						break; 
					}
				}
			}
			
			// Связывание с картой
			if(!findMapLocation && !findActionHint)
			{
				GlobalMap.GM.CurrentLocation.CurState = Location.StateLocation.curLocDiactiv;
				FindObjectOfType<OpenMap>().OnMouseDown();

				foreach(HintMap hm in FindObjectsOfType(typeof(HintMap)))
				{
					if(hm.Ready && hm.GetComponent<Location>().CurState == Location.StateLocation.openActivate)
					{
						StartCoroutine(hm.ShowHint(transform));
						GetComponent<RecoveryHint>().Recovery(20);
						break;
					}
				}
			}

			if (FindItem != null)
			{
				FindItem();
				FindItem = null;
			}
		} 
		else // Если внутри KP
		{
			foreach (HintInScene h in GlobalConstant.currentOpenedKP.GetComponentsInChildren(typeof(HintInScene)))
			{
				if (h.State && h.Ready)
				{
					find = true;
					StartCoroutine(h.ShowHint(transform));
					
					Sleep();
					GetComponent<RecoveryHint>().Recovery();
					
					break;
				}
			}

			// Связывание с кнопкой закрытия
			if (!find)
			{
				StartCoroutine(ShowCloseKP(new Vector3(2.3f, 2.8f, -2)));
				GetComponent<RecoveryHint>().Recovery(20);
			}
		}
    }
	
	private void OnMouseDown()
    {
		if (CoreGame.player.itemInHand != string.Empty)
		{
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
		
		if (!GlobalMap.GM.Opened && !GlobalMap.GM.Open && GlobalConstant.mode != GlobalConstant.Mode.Expert)
		{
			Find();
		}
		else if (GlobalConstant.mode == GlobalConstant.Mode.Expert)
		{
			Camera.main.GetComponent<Message_script>()._messageContent = ask;
		}
    }

	//Подсвечивает кнопку закрытия KP
	public IEnumerator ShowCloseKP(Vector3 pos)
    {
        Vector3 v = new Vector3(transform.position.x, transform.position.y, -9.5f);
		Vector3 to = new Vector3(pos.x, pos.y, -9.5f);
		GameObject effect = Instantiate(Resources.Load("Prefab/mover_Inv"), v, Quaternion.identity) as GameObject;
		effect.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;

		AnimationObject ao = effect.AddComponent<AnimationObject>();
		
		ao.FinishAnim += () => {
			Destroy(effect);
		};
		
		ao.PlayAnimation("hint_in_panel");
		
		iTween.MoveTo(effect.gameObject, iTween.Hash( "x", to.x , "y", to.y,  "time", 1f , "easetype", iTween.EaseType.linear) );

        yield return null;
    }

	// Усыпление Васильича
	protected void Sleep()
	{
		if(PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.LookLoc
		   || PlayVinsent.Vins.vinsentState == PlayVinsent.VinsentState.TurnLoc)
		{
			PlayVinsent.Vins.sleep = true;
			
			PlayVinsent.Vins.Clear();
			
			PlayVinsent.Vins.action += PlayVinsent.Vins.Turn;
			
			PlayVinsent.Vins.Loop = false;
		}
		else
		{
			PlayVinsent.Vins.sleep = true;
			
			PlayVinsent.Vins.action += PlayVinsent.Vins.GoOff;
			
			PlayVinsent.Vins.Loop = false;
		}
	}
}
