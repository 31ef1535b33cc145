/*
 * Holds the scores in static fields that other scripts update, resets them in Start, and decides
 * the outcome: TargetGoal successes wins, and maxGagal failures reached first loses. OnGUI draws
 * the score box and a modal message for whichever outcome is set.
 */
using UnityEngine;

public class skore : MonoBehaviour {
	
	public int TargetGoal = 30;
	/// <summary>
	/// Static scores are shared across scenes; Start resets them for each new game.
	/// </summary>
	public static int SkorSukses;
	public static int SkorGagal;
	public static bool menang;
	public static bool gagal;
	public int maxGagal = 10;
	public static int maxEnemy = 0;
	
	void Start () {
		// With the defaults 30 and 10, maxEnemy becomes 40, the budget that triggerSampah counts
		// down.
		maxEnemy = TargetGoal + maxGagal;
		SkorSukses = SkorGagal = 0;
		menang = gagal = false;
	}
	
	void Update () {
		if (SkorSukses >= TargetGoal
			&& !gagal)
		{
			menang = true;
		}
		if (Input.GetKey("escape")) {
			Application.Quit(); 
		}
	}
	void OnGUI() {
		// With default limits, 12 successes and 3 failures read as Skor 9/40.
		GUI.Box(new Rect(Screen.width-225, Screen.height-30, 210, 25), "sukses("+SkorSukses+") - Gagal("+ SkorGagal +") = Skor "+ (SkorSukses - SkorGagal)+"/"+(TargetGoal+maxGagal));
		// The loss flag is set here in OnGUI rather than in Update, and only while the game has
		// not been won.
		if(SkorGagal >= maxGagal && !menang)
		{
			GUI.ModalWindow(0, new Rect(170, 200, 250, 60), DoMyWindow, "GAGAL");
			gagal = true;
		}
		if(menang)
		{
			GUI.ModalWindow(1, new Rect(170, 200, 250, 60), DoMyWindow, "SUKSES");
		}
	}
	void DoMyWindow(int windowID) {
	    if(windowID == 0)
		{
			GUI.Label(new Rect(5, 15, 200, 40), "Maaf Anda Gagal\nMenjaga Kebersihan Sungai!");
		}
		if(windowID == 1)
		{
			GUI.Label(new Rect(5, 15, 200, 40), "Selamat Anda Berhasil\nMenjaga Kebersihan Sungai");
		}
	}
}
