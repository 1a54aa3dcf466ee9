// Stand-ins for the plug-ins the menu uses: NGUI's widgets, the Tasharen water and the GSSdk ad service, which shows no ads.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}

public class UISprite : MonoBehaviour { }

public class UILabel : MonoBehaviour { }

public class TasharenWater : MonoBehaviour { }

public class GSSdk
{
	public static readonly GSSdk Instance = new GSSdk();
	public int shownSequence = -1;
	public bool bannerShowing;

	public void ShowSequence(int id) => shownSequence = id;
	public void ShowBanner() => bannerShowing = true;
	public void HideBanner() => bannerShowing = false;
}
