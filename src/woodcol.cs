/*
 * When this object touches something tagged "ground", it waits half a second, freezes time and
 * shows the failure dialog through the main camera. It also shows an advert the first time.
 */
using UnityEngine;
using System.Collections;

public class woodcol : MonoBehaviour {

    private Camera cam;
    private bool advertShown;
    void Start () {
        cam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        advertShown = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision col)
    {

        if(col.collider.tag == "ground")
        {
            StartCoroutine("anim");
        }
     }

    IEnumerator anim()
    {

        // This wait uses scaled time, so a pause set during these 0.5 seconds delays the failure.
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 0;
        Debug.Log("level failed");
        cam.GetComponent<GameDialogs>().Dia_Failed();
        // advertShown keeps the advert to one showing per object.
        if (!advertShown) {
            AdNetwork.showChartboost ("Default");
            advertShown = true;
        }
    }
}
