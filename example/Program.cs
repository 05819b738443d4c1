/*
 * Builds a small level in code and runs it frame by frame. Each Play call clears GameObject.all,
 * resets time and creates a camera with a hidden dialog, a player, three obstacles, a target and
 * wood. It then moves the player forward and steps the simulation. The results stay in static
 * fields for callers to inspect after Play returns.
 */
using UnityEngine;

// The host: lays a level out in code and plays it.
public class Program
{
	public static playerscript player;
	public static GameObject failed;
	public static Transform target;

	static void Main()
	{
		Play(800);
		Play(800, true);
	}

	public static void Play(int frames, bool woodLands = false)
	{
		// Clearing the list and the clock lets Play run again, as Main and the tests do, without
		// leftovers from an earlier run.
		GameObject.all.Clear();
		Time.timeScale = 1;
		Time.time = Time.fixedTime = 0;
		var cam = new GameObject("MainCamera").AddComponent<Camera>().gameObject;
		(cam.AddComponent<GameDialogs>().failedDialog = failed = new GameObject("dialog")).SetActive(false);
		player = new GameObject("Player").AddComponent<playerscript>();
		(player.hur = new GameObject("hur")).AddComponent<Animation>();
		(player.stopMsg = new GameObject("stopMsg")).SetActive(false);
		player.controls = new GameObject("controls");
		string[] tags = { "t2", "w2", "fail" };
		for (int i = 0; i < 3; i++)
		{
			// The obstacles sit at z 10, 21 and 32. At 0.04 per frame, the player reaches z 10
			// around frame 250.
			new GameObject(tags[i]).AddComponent<Collider>().transform.position.z = 10 + 11 * i;
		}
		target = new GameObject("target").AddComponent<targetrotate>().transform;
		var wood = new GameObject("wood").AddComponent<woodcol>();
		var ground = new Collision { collider = new GameObject("ground").AddComponent<Collider>() };
		// The loop ends early once timeScale drops to 0.
		for (int frame = 1; frame <= frames && Time.timeScale > 0; frame++)
		{
			player.transform.position.z += 0.04f;
			if (woodLands && frame == 50)
			{
				// With woodLands set, the wood gets a ground collision at frame 50.
				wood.SendMessage("OnCollisionEnter", ground);
			}
			MonoBehaviour.RunFrame(0.02f);
			// Fifty frames of 0.02 s make one logged second, and a stopping frame is logged too.
			if (frame % 50 == 0 || Time.timeScale == 0)
			{
				Debug.Log($"{frame / 50f}s z {player.transform.position.z:F1} stop {player.stopMsg.activeSelf} hur {player.hur.animation.isPlaying} failed {failed.activeSelf} controls {player.controls.activeSelf} scale {Time.timeScale} turn {target.eulerAngles.y}");
			}
		}
	}
}
