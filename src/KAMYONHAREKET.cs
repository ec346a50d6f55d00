using UnityEngine;
[System.Serializable]
public class KAMYONHAREKET : harekettir
{
	// The truck levels keep "b" and the number of the next level under "kacacik2", advanced only from the
	// furthest unlocked level, as harekettir does.
	public override void ilerlemeyikaydet()
	{
		if (!PreviewLabs.PlayerPrefs.HasKey("kacacik2") || PreviewLabs.PlayerPrefs.GetString("kacacik2") == Application.loadedLevelName)
		{
			PreviewLabs.PlayerPrefs.SetString("kacacik2", "b" + (int.Parse(Application.loadedLevelName.Substring(1)) + 1));
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
}
