using UnityEngine;

/// <summary>
/// On every huntable animal, beside its collider. name holds the last animal killed, which
/// BoarEnemy and StagController match against their own object's name; set = 1 asks
/// FPSInputController for one zoom toggle.
/// </summary>
public class Hit_Body : MonoBehaviour
{
	public static new string name;
	public static int set;

	void Start()
	{
		name = null;
	}

	/// <summary>Kills this animal unless it is already dead; true on a kill.</summary>
	public bool Hit()
	{
		if (tag == "deadbody")
			return false;
		name = gameObject.name;
		FPSInputController.score++;
		PlayerPrefs.SetInt("Total_score", PlayerPrefs.GetInt("Total_score") + 1);
		return true;
	}
}
