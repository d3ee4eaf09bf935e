/*
 * Scene zone that opens a close-up panel through the camera's KP_MOVEBIG unless a blocking
 * condition is set, in which case it shows the matching localized message. On an allowed left
 * click it enables the Blockirator collider and records the panel in Blockirator_script and
 * GlobalConstant. It passes the panel's tag to KP_MOVEBIG, so the tagged objects become clickable
 * after the zoom, and runs the opening coroutine on this zone.
 */
using static CoreGame;
using UnityEngine;

public class KP_zone : MonoBehaviour
{
	public GameObject _mainKP;
	public string _tagmain; //тэг  КП
	public bool cond_1;
	public bool cond_2;
	public string _cond_1_descr;
	public string _cond_2_descr;
	public string _cond_1_2_descr;

	public string _id_1_descr;
	public string _id_2_descr;
	public string _id_1_2_descr;
	public bool _checkCond;


	public bool _cond_1
	{
		get { return cond_1; }
		set
		{
			cond_1 = value;
		}
	}

	public bool _cond_2
	{
		get { return cond_2; }
		set
		{
			cond_2 = value;
		}
	}

	void Start()
	{
        _cond_1_descr = WRX.GetStringByID(_id_1_descr);
        _cond_2_descr = WRX.GetStringByID(_id_2_descr);
		_cond_1_2_descr = WRX.GetStringByID(_id_1_2_descr);
	}

	void Update()
	{
		// When both conditions are cleared, the zone's Item_Cursor is enabled, one time per
		// setting of _checkCond, so the custom cursor appears.
		if (!_cond_1 & !_cond_2 & _checkCond == true)
		{
			_checkCond = false;
			gameObject.GetComponent<Item_Cursor>().enabled = true;
		}
	}

	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (cond_1 == true & cond_2 == true)
			{
				
				Camera.main.GetComponent<Message_script>()._messageContent = _cond_1_2_descr;
			}
			else if (cond_1 == true)
			{
				Camera.main.GetComponent<Message_script>()._messageContent = _cond_1_descr;
			}
			else if (cond_2 == true)
			{

				Camera.main.GetComponent<Message_script>()._messageContent = _cond_2_descr;
			}
			else
			{
				GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = true;
				GameObject.Find("Blockirator").GetComponent<Blockirator_script>()._currentKP = _mainKP;
				Camera.main.GetComponent<KP_MOVEBIG>().currentTag = _tagmain;
				// The coroutine is started on this zone, so it stops if the zone is disabled or
				// destroyed mid-zoom.
				StartCoroutine(Camera.main.GetComponent<KP_MOVEBIG>().KP_Open(_mainKP.name));

				GlobalConstant.currentOpenedKP = _mainKP;
			}
		}
	}
   
	public void FillField(bool a, bool b)
	{
		cond_1 = a;
		cond_2 = b;
	}

    //Metod, that gives True, if all items took
    public static bool CheckKP(string nameKP)
    {
        bool _CheckK = true;
        Transform[] _allChild = GameObject.Find(nameKP).GetComponentsInChildren<Transform>();
        foreach (Transform _childTr in _allChild)
	{
            if (_childTr.GetComponent<PickItem>() != null)
            {
                _CheckK = false;
                break;
            }
	    }

        return _CheckK;
        }
}
