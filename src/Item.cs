/*
 * Inventory entry that pairs a sprite with a display name looked up by the sprite's name and the
 * current language, plus a total and a current count; the three-argument constructor keeps
 * curCount at 1.
 */
using UnityEngine;

public class Item
{
	public string name;
	public Sprite go;
	public int allCount;
	public int curCount = 1;//Для дефолтного предмета курентКаунт =1;
	public Item(string n, Sprite t, int count, int cur)
	{
		name = CoreGame.WRX.GetNameIcons(t.name, GlobalConstant.language);
		go = t;
		allCount = count;
		curCount = cur;

	}
	public Item(string n, Sprite t, int count)
	{
		name = CoreGame.WRX.GetNameIcons(t.name, GlobalConstant.language);
		go = t;
		allCount = count;

	}
	public void NewSprite(Sprite s)
	{
		name = CoreGame.WRX.GetNameIcons(s.name, GlobalConstant.language);
		go = s;
	}
}
