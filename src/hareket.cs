using UnityEngine;
[System.Serializable]
public class hareket : harekettir
{
	// The car levels keep the number of the next level under "kacacik", advanced only from the furthest
	// unlocked level, as harekettir does.
	public override void ilerlemeyikaydet()
	{
		int seviye = int.Parse(Application.loadedLevelName.Substring(1));
		if (!PreviewLabs.PlayerPrefs.HasKey("kacacik") || PreviewLabs.PlayerPrefs.GetInt("kacacik") == seviye)
		{
			PreviewLabs.PlayerPrefs.SetInt("kacacik", seviye + 1);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
}
